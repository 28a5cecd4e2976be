/*
 * Identifies a service by its name and action string.
 */
using System;

namespace MelvaBex.AUTax.SbrClient.Interfaces
{
    public interface ISbrService
    {
        string Name { get; }

        string Action { get; }
    }
}
