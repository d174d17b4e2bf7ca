using Autodesk.Revit.DB;

namespace ObvaRen.RoofSplit.SplitManager
{
    /// <summary>
    /// The document the manager works on, and the one transaction a task runs in.
    /// </summary>
    public class DocHelper
    {
        private Transaction _transaction;

        public DocHelper(Document doc)
        {
            Doc = doc;
        }

        public Document Doc { get; }

        public void StartTransaction(string name)
        {
            _transaction = new Transaction(Doc, name);
            _transaction.Start();
        }

        /// <summary>
        /// True keeps the task's changes; false rolls them back.
        /// </summary>
        public void CommitTransaction(bool commit)
        {
            if (commit)
            {
                _transaction.Commit();
            }
            else
            {
                _transaction.RollBack();
            }

            _transaction = null;
        }
    }
}
