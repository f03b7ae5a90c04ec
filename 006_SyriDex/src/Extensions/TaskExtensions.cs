/*
 * Adds Task.Forget, which returns at once without awaiting or inspecting the task.
 */
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace SyriDex.Extensions;

public static class TaskExtensions
{
    public static void Forget(this Task task)
    {
    }
}
