/*
 * Exception carrying a system ID as text; only the constructor assigns the private field, and the
 * property exposes it read-only.
 */
using System;

namespace ZenriTor.CustomExceptions
{
    public class PRIVAREL_AddingSystemToTOS_Exception : Exception
    {
        private string _SystemIDText;

        public PRIVAREL_AddingSystemToTOS_Exception(string systemIdtext)
        {
            _SystemIDText = systemIdtext;
        }

        public string SystemIDText => _SystemIDText;
    }
}
