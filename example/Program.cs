// The start: plays the part of the Unity host (see README.md). Filled in with issue #7.
public static class Program
{
	public static void Main()
	{
	}
}
