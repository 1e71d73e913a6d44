/*
 * Identifiers with fixed explicit numbers 1 to 13, so reordering or inserting names leaves
 * existing numeric values unchanged.
 */
using System;
using System.Web;

namespace CORE.BackOffice.UI.Enum
{
    public enum FormEnum
    {
        User = 1,
        Profile = 2,
        Form = 3,
        ProfileForm = 4,
        Funcionario = 5,

        Product = 6,
        ProductType = 7,
        Configuration = 8,
        ComputerProduct = 9,
        Computer = 10,
        CustomerProduct = 11,
        Loja = 12,
        Cargo = 13
    }
}
