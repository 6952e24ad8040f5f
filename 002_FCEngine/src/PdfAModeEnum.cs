/*
 * Lists eight PDF/A modes, numbered from PDFAM_1a at 0 to PDFAM_3u at 7.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    public enum PdfAModeEnum
    {
        PDFAM_1a,
        PDFAM_1b,
        PDFAM_2a,
        PDFAM_2b,
        PDFAM_2u,
        PDFAM_3a,
        PDFAM_3b,
        PDFAM_3u
    }
}
