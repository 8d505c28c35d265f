/*
 * A single parameterless action; the implementations shown start an external process.
 */
namespace VDUpgrade
{
    internal interface IOperation
    {
        void Execute();
    }
}
