using UnityEngine;

/* Draws the jar's effects in one sprite mesh: particles that drift and fade (the highlight's bubbles and the
 * bursts where matched marbles vanish) and the rays that join touching marbles of one colour. */
public class EffectRenderer : SpriteRender
{
	public enum ParticleType
	{
		Bubble
	}
	
	private const int c_MaxParticles = 400;
	private const int c_MaxRays = 100;
	private const float c_Depth = -2.0f;	// in front of the marbles
	
	public float particleLife = 1.0f;
	public float explosionSize = 0.5f;
	public float explosionSpeed = 6.0f;
	public float rayLife = 0.5f;
	public float rayWidth = 0.15f;
	
	// atlas rects packed as SpriteRender reads them: (xMin, yMin, xMax, yMax)
	public Rect bubbleUV = new Rect(0.0f, 0.0f, 1.0f, 1.0f);
	public Rect rayUV = new Rect(0.0f, 0.0f, 1.0f, 1.0f);
	
	static EffectRenderer s_renderer = null;
	
	struct Particle
	{
		public Vector3 pos;
		public Vector3 dir;
		public float size;
		public float alpha;
		public float rotation;
		public ParticleType type;
	};
	
	struct RaySegment
	{
		public Vector3 start;
		public Vector3 end;
		public float alpha;
		public bool ended;	// its set is complete and fading
	};
	
	private Particle[] particles = new Particle[c_MaxParticles];
	private int numParticles = 0;
	private RaySegment[] rays = new RaySegment[c_MaxRays];
	private int numRays = 0;
	
	public static EffectRenderer Instance
	{
		get
		{
			if(s_renderer)
			{
				return s_renderer;
			}
			
			s_renderer = GameObject.FindObjectOfType(typeof(EffectRenderer)) as EffectRenderer;
			if(!s_renderer)
			{
				GameObject go = new GameObject("Effect Renderer");
				s_renderer = go.AddComponent(typeof(EffectRenderer)) as EffectRenderer;
			}
			
			return s_renderer;
		}
	}
	
	public override void SetupOnFirstUse()
	{
		Setup(c_MaxParticles + c_MaxRays, false, true);
	}
	
	public void AddParticle(Vector3 pos, Vector3 dir, float size, ParticleType type)
	{
		if(numParticles >= c_MaxParticles)
		{
			return;
		}
		
		particles[numParticles].pos = pos;
		particles[numParticles].dir = dir;
		particles[numParticles].size = size;
		particles[numParticles].alpha = 1.0f;
		particles[numParticles].rotation = Random.Range(0.0f, Mathf.PI * 2.0f);
		particles[numParticles].type = type;
		numParticles++;
	}
	
	/** A burst of count bubbles flying out from where a marble vanished. */
	public void BeginExplosion(Vector3 pos, int count)
	{
		for(int i = 0; i < count; i++)
		{
			float angle = Mathf.PI * 2.0f * i / count;
			float speed = explosionSpeed * Random.Range(0.5f, 1.0f);
			Vector3 dir = new Vector3(Mathf.Cos(angle) * speed, Mathf.Sin(angle) * speed, 0.0f);
			AddParticle(pos, dir, explosionSize * Random.Range(0.5f, 1.0f), ParticleType.Bubble);
		}
	}
	
	/** A ray between two touching marbles of one colour; it belongs to the set that EndRaySet closes. */
	public void AddRay(Vector3 start, Vector3 end)
	{
		if(numRays >= c_MaxRays)
		{
			return;
		}
		
		rays[numRays].start = new Vector3(start.x, start.y, c_Depth);
		rays[numRays].end = new Vector3(end.x, end.y, c_Depth);
		rays[numRays].alpha = 1.0f;
		rays[numRays].ended = false;
		numRays++;
	}
	
	public void EndRaySet()
	{
		for(int i = 0; i < numRays; i++)
		{
			rays[i].ended = true;
		}
	}
	
	Rect GetParticleUV(ParticleType type)
	{
		return bubbleUV;
	}
	
	void Update()
	{
		ClearSprites();
		
		float fade = Time.deltaTime / particleLife;
		int kept = 0;
		for(int i = 0; i < numParticles; i++)
		{
			particles[i].alpha -= fade;
			if(particles[i].alpha <= 0.0f)
			{
				continue;
			}
			
			particles[i].pos += particles[i].dir * Time.deltaTime;
			particles[kept] = particles[i];
			
			Particle p = particles[kept];
			Rect uv = GetParticleUV(p.type);
			AddSpriteRotated(p.pos.x, p.pos.y, c_Depth, p.size, p.rotation, ref uv, new Color(1.0f, 1.0f, 1.0f, p.alpha));
			Utils.AddDirtyRect(p.pos.x - p.size, p.pos.y - p.size, p.size * 2.0f, p.size * 2.0f);
			kept++;
		}
		numParticles = kept;
		
		fade = Time.deltaTime / rayLife;
		kept = 0;
		for(int i = 0; i < numRays; i++)
		{
			if(rays[i].ended)
			{
				rays[i].alpha -= fade;
				if(rays[i].alpha <= 0.0f)
				{
					continue;
				}
			}
			
			rays[kept] = rays[i];
			
			RaySegment r = rays[kept];
			DrawLineSegment(r.start, r.end, rayWidth, ref rayUV, new Color(1.0f, 1.0f, 1.0f, r.alpha));
			Utils.AddDirtyRect(Mathf.Min(r.start.x, r.end.x) - rayWidth, Mathf.Min(r.start.y, r.end.y) - rayWidth,
				Mathf.Abs(r.end.x - r.start.x) + rayWidth * 2.0f, Mathf.Abs(r.end.y - r.start.y) + rayWidth * 2.0f);
			kept++;
		}
		numRays = kept;
	}
}
