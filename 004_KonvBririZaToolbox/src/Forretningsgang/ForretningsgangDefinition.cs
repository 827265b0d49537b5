/*
 * Wraps a BrReader built either from separate server credentials or from a connection string.
 * LoadById fetches the list of BrData for one definition id, which DefinitionData then exposes.
 */
using System.Collections.Generic;
using KonvBririZaToolbox.BrReader;

namespace KonvBririZaToolbox.Forretningsgang
{
    public class ForretningsgangDefinition
    {
        private readonly BrReader.BrReader _brReader;
        public int ForrDefId { get; set; }
        private List<BrData> FoundForrDef { get; set; }
        public List<BrData> DefinitionData { get { return FoundForrDef; } }
        public ForretningsgangDefinition(string server, string database, string user, string psw, bool integrated = false)
        {
            _brReader = new BrReader.BrReader(server, database, user, psw, integrated);
        }
        public ForretningsgangDefinition(string connectionString)
        {
            _brReader = new BrReader.BrReader(connectionString);
        }

        /// <summary>
        /// Stores the id first because the private overload reads ForrDefId. DefinitionData stays
        /// null until a load has run.
        /// </summary>
        public void LoadById(int forrDefId)
        {
            ForrDefId = forrDefId;
            LoadById();
        }
        private void LoadById()
        {
            FoundForrDef = _brReader.LoadById(ForrDefId);
        }
    }
}
