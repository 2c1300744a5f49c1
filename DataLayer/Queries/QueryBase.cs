/*
 * Base for database queries. Callers invoke RunQuery, which times the subclass's Execute and
 * records Success and Error. Any exception counts as a failed run and keeps its message.
 */
using System.Diagnostics;

namespace DataLayer.Queries
{
    public class QueryBase
    {
        protected bool success;
        protected string error;
        protected Stopwatch sw;

        public QueryBase()
        {
            sw = new Stopwatch();
        }

        public bool Success
        {
            get { return success; }
        }

        public string Error
        {
            get { return error; }
        }

        public long ElapsedMs
        {
            get { return sw.ElapsedMilliseconds; }
        }

        /// <summary>
        /// Subclasses override this; the base version fails with a message naming the concrete
        /// type.
        /// </summary>
        protected virtual bool Execute()
        {
            error = string.Format("Execute not implementd in {0}", GetType());
            return false;
        }

        public bool RunQuery()
        {
            // Start resumes without resetting, so ElapsedMs adds up the time of every run on the
            // same instance.
            sw.Start();
            error = null;

            try
            {
                success = Execute();
            }
            catch (System.Exception ex)
            {
                error = ex.Message;
                success = false;
            }
            finally
            {
                sw.Stop();
            }

            return success;
        }
    }
}
