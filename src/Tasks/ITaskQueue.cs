/*
 * Accepts tasks for later; TaskQueue runs them in order on Run.
 */
namespace Torleren.Platform.Tasks
{
	public interface ITaskQueue
	{
		void Enqueue(ITask task);
	}
}
