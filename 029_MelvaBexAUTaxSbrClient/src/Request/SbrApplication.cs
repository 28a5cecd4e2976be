/*
 * Disposable application object built from an environment and a product; its constructor body is
 * empty, so neither argument is kept.
 */
using System;
using MelvaBex.AUTax.SbrClient.Interfaces;

namespace MelvaBex.AUTax.SbrClient.Request
{
    public sealed class SbrApplication : ISbrApplication, IDisposable
    {
        public SbrApplication(ISbrEnvironment sbrEnvironment, ISbrProduct sbrProduct)
        {

        }

        public void Dispose()
        {
            // There is no finalizer here, so this call only clears finalization for the object.
            GC.SuppressFinalize(this);
        }
    }
}
