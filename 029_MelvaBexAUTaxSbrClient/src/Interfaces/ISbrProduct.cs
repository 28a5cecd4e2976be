/*
 * Read-only description of the calling software product, as SbrProduct supplies it.
 */
using System;

namespace MelvaBex.AUTax.SbrClient.Interfaces
{
    public interface ISbrProduct
    {
        string Name { get; }

        string ProductId { get; }

        string SoftwareId { get; }

        string Vendor { get; }

        string Version { get; }
    }
}
