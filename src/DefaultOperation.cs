/*
 * Implements IOperation by starting a process for the stored file path, with no arguments.
 */
using System.Diagnostics;

namespace VDUpgrade
{
    public class DefaultOperation : IOperation
    {
        public DefaultOperation(string file)
        {
            _file = file;
        }

        public void Execute()
        {
            Process.Start(_file);
        }

        private string _file = "";
    }
}
