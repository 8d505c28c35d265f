/*
 * Implements IOperation by starting the stored file as a process, passing the target string as its
 * command-line arguments.
 */
using System.Diagnostics;

namespace VDUpgrade
{
    public class TargetDriveParameterOperation : IOperation
    {
        public TargetDriveParameterOperation(string file, string target)
        {
            _file = file;
            _target = target;
        }

        public void Execute()
        {
            Process.Start(_file, _target);
        }

        private string _file;
        private string _target;
    }
}
