/*
 * Defines two noise models: normal is 0 and the default, and correlated is 1.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    public enum NoiseModelTypeEnum
    {
        NMT_Normal,
        NMT_Correlated
    }
}
