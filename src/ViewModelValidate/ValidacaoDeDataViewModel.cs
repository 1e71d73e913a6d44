using System;
using System.ComponentModel.DataAnnotations;

namespace CORE.BackOffice.UI.ViewModelValidate
{
    public class ValidacaoDeDataViewModel
    {
        public static ValidationResult ValidarData(DateTime? DataNascimento, ValidationContext validationContext)
        {
            if (DataNascimento.HasValue)
            {
                if (DataNascimento > DateTime.Now)
                {
                    var memberName = "A data deve ser menor que a data atual";
                    return new ValidationResult(memberName, new[] { "DataNascimento" });
                }
            }
            return ValidationResult.Success;
        }
    }
}
