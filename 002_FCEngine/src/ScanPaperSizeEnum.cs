/*
 * Lists paper sizes with implicit values, from SPS_None at 0 to SPS_EnvelopeMonarch at 44, so
 * SPS_A4 is 15. SPS_Custom is set apart at 0xffff (65535), so inserting a size mid-list shifts the
 * later implicit values but leaves SPS_Custom where it is.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    public enum ScanPaperSizeEnum
    {
        SPS_None,
        SPS_Tabloid,
        SPS_Fanfold,
        SPS_Legal,
        SPS_Folio,
        SPS_Letter,
        SPS_Slide,
        SPS_Executive,
        SPS_Statement,
        SPS_GermanLegalFanfold,
        SPS_GermanFanfold,
        SPS_A0,
        SPS_A1,
        SPS_A2,
        SPS_A3,
        SPS_A4,
        SPS_A5,
        SPS_A6,
        SPS_A7,
        SPS_A8,
        SPS_B1_ISO,
        SPS_B2_ISO,
        SPS_B3_ISO,
        SPS_B4_ISO,
        SPS_B5_ISO,
        SPS_B6_ISO,
        SPS_B4_JIS,
        SPS_B5_JIS,
        SPS_B6_JIS,
        SPS_C3,
        SPS_C4,
        SPS_C5,
        SPS_C6,
        SPS_RA2,
        SPS_RA3,
        SPS_RA4,
        SPS_QUARTO,
        SPS_DL,
        SPS_Envelope14,
        SPS_Envelope12,
        SPS_Envelope11,
        SPS_Envelope10,
        SPS_Envelope9,
        SPS_EnvelopeCheck,
        SPS_EnvelopeMonarch,
        SPS_Custom = 0xffff
    }
}
