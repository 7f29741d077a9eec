namespace Obrotro.Fma.Sdk.Platform.Abstractions
{
    /// <summary>
    /// Abstraction to <see cref="System.Threading.EventWaitHandle"/>, so waits can run under a fake clock.
    /// </summary>
    public interface IEventWaitHandle
    {
        bool Set();
        bool Reset();
        bool WaitOne();
        bool WaitOne(int millisecondsTimeout);
    }
}
