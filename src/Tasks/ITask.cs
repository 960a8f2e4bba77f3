/*
 * Declares the Run method that a task queue calls for deferred work.
 */
namespace Torleren.Platform.Tasks
{
	public interface ITask
	{
		void Run();
	}
}
