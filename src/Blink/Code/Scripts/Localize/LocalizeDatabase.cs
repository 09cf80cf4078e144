internal class LocalizeDatabase
{
        private Database db;

        public Database DB
        {
                get { return db; }
        }
}
