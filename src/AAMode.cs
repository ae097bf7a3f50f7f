/*
 * Lists antialiasing modes; System supplies the Obsolete attribute that marks the last three as
 * removed from the effect.
 */
using System;
using UnityEngine;

public enum AAMode
{
    FXAA2,
    FXAA3Console,
    FXAA1PresetA,
    FXAA1PresetB,
    [Obsolete("This mode has been removed from the effect.")]
    NFAA,
    [Obsolete("This mode has been removed from the effect.")]
    SSAA,
    [Obsolete("This mode has been removed from the effect.")]
    DLAA
}
