/*
 * Defines an interface pairing a settable Boolean Obligatoire property with a Boolean-returning
 * TestObligatoire method.
 */
using System;

namespace RondeSuisse
{
    public interface IObligatoire
    {
        Boolean Obligatoire { get; set; }
        Boolean TestObligatoire();
    }
}
