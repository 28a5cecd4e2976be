/*
 * Read-only holder for a product's name, id, vendor and version, exposed through ISbrProduct;
 * values are stored exactly as given with no checks, so null or empty strings pass straight
 * through to callers.
 */
using System;
using System.Security;
using MelvaBex.AUTax.SbrClient.Interfaces;

namespace MelvaBex.AUTax.SbrClient.Config
{
    public class SbrProduct : ISbrProduct
    {
        string name;
        string productId;
        string vendor;
        string version;

        public SbrProduct(string name, string productId, string vendor, string version)
        {
            this.name = name;
            this.productId = productId;
            this.vendor = vendor;
            this.version = version;
        }

        public string Name
        {
            get { return this.name; }
        }

        public string ProductId
        {
            get { return this.productId; }
        }

        /// <summary>
        /// Returns the same productId as ProductId; there is no separate software id field.
        /// </summary>
        public string SoftwareId
        {
            get { return this.productId; }
        }

        public string Vendor
        {
            get { return this.vendor; }
        }

        public string Version
        {
            get { return this.version; }
        }
    }
}
