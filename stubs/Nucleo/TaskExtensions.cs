// Stand-in for the maker's core library (not to be had): WithSync() on tasks.
using System.Runtime.CompilerServices;

namespace Solribex;

public static class TaskExtensions
{
    /// <summary>Awaits the task and continues on the caller's context (the UI thread).</summary>
    public static ConfiguredTaskAwaitable WithSync(this Task task) => task.ConfigureAwait(true);

    /// <summary>Awaits the task and continues on the caller's context (the UI thread).</summary>
    public static ConfiguredTaskAwaitable<T> WithSync<T>(this Task<T> task) => task.ConfigureAwait(true);
}
