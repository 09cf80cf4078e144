internal partial class LocalizeDatabase
{
        /// <summary>
        /// Exposes the db field read-only; there is no setter here.
        /// </summary>
        public Database DB
        {
                get { return db; }
        }
}
