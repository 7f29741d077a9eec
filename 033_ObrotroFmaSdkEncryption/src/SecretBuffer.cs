/*
 * Pins an array so the garbage collector cannot move or copy it, and on Dispose or finalization
 * zeroes its elements and frees the pin. A nonzero usPtr marks that a pin is held.
 * RelinquishBuffer drops the pin without clearing and returns the array, after which disposal does
 * nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace Obrotro.Fma.Sdk.Encryption
{
    public class SecretBuffer<T> : ISecretBuffer<T>
    {
        protected virtual void Dispose(bool disposing)
        {
            // The pointer doubles as the pin flag, so repeat calls and null-built or relinquished
            // buffers skip clearing.
            if(usPtr != IntPtr.Zero)
            {
                Array.Clear(buffer,0,buffer.Length);
                gch.Free();
                usPtr = IntPtr.Zero;
            }
        }
        private GCHandle gch; 
        private T[] buffer;
        private IntPtr usPtr;
        
        private SecretBuffer()
        {
        }

        ~SecretBuffer()
        {
            Dispose(false);
        }
        
        public SecretBuffer(int size)
        {
            buffer = new T[size];
            // Pinning throws for element types that hold references.
            gch = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            usPtr = gch.AddrOfPinnedObject();
        }

         public SecretBuffer(T[]  inBuffer)
         {
             if (inBuffer != null)
             {
                 buffer = inBuffer;
                 gch = GCHandle.Alloc(buffer, GCHandleType.Pinned);
                 usPtr = gch.AddrOfPinnedObject();
             }
             else
             {
                 buffer = null;
                 usPtr = IntPtr.Zero;
             }
         }

         public T[]  GetBuffer()
        {
            return buffer;
        }

        public T[] RelinquishBuffer()
        {
            var retValue = buffer;
            buffer = null;
            
            if (usPtr != IntPtr.Zero)
            {
                gch.Free();
            }
            usPtr = IntPtr.Zero;
            return retValue;

        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
