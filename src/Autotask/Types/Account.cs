namespace ELLEDEX.Monitor.Autotask.Types
{
    /// <summary>
    /// An Autotask account. Tag marks an entry for the list that shows it; a list shows it by its name.
    /// </summary>
    public struct Account
    {
        public Account(string id, string name, object tag)
        {
            this.Id = id;
            this.Name = name;
            this.Tag = tag;
        }

        public string Id { get; }
        public string Name { get; }
        public object Tag { get; }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
