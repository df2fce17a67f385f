/*
 * Declares a Mode enumeration with three values and no explicit numbers.
 */
using BranoRia;
using MelmeLio;
using RS_Output;

#nullable enable
#pragma warning disable 4014

namespace RS_Calculator
{
    public enum Mode
    {
        /// <summary>
        /// Numbered by declaration order, so RAD is 0, DEG 1 and GRAD 2.
        /// </summary>
        RAD,
        DEG,
        GRAD
    };

}
