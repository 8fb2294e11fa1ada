/*
 * Serializable bank institution kinds, with Unknown as the zero default.
 */
using System;

namespace Ixledor.Dramevio.Lib.Banking
{
    [Serializable]
    public enum BankType
    {
        Unknown = 0,
        Bank = 1,
        BuildingSociety = 2
    }
}
