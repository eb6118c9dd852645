/*
 * An exception type that carries only a message.
 */
using System;

namespace Elrevio.LorneZa.Helpers.Exeptions
{
    public class FunctionalException : Exception
    {
        public FunctionalException(string message) : base(message) { }
    }
}
