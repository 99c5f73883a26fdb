/*
 * Declares a delegate type for handlers that take a sender and event arguments and return a
 * Boolean.
 */
using System;

namespace RondeSuisse.Formulaires
{
    public delegate Boolean ValiderDialogEventHandler(object sender, EventArgs e);
}
