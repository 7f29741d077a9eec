/*
 * Declares a disposable holder that hands out its underlying element array.
 */
using System;

namespace Obrotro.Fma.Sdk.Encryption
{
    public interface ISecretBuffer<T> : IDisposable
    {
        T[] GetBuffer();
    }
}
