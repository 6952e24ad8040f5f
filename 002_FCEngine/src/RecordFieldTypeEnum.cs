/*
 * Identifies thirteen record fields with implicit values, from RFT_Id at 0 to RFT_GLCode at 12.
 * Inserting a member shifts every later value.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    public enum RecordFieldTypeEnum
    {
        RFT_Id,
        RFT_VatId,
        RFT_CountryCode,
        RFT_Name,
        RFT_Street,
        RFT_Zip,
        RFT_City,
        RFT_BusinessUnitId,
        RFT_NationalVatId,
        RFT_IBAN,
        RFT_BankAccount,
        RFT_BankCode,
        RFT_GLCode
    }
}
