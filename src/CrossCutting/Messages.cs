/*
 * Holds the Portuguese texts shown to users as static read-only properties. Each property returns
 * the same fixed literal on every read, so validation attributes can look the text up by property
 * name and services can throw it directly.
 */
namespace CORE.CrossCutting
{
    /// <summary>
    /// Mensagens do sistema; propriedades estáticas para servir também de recurso às validações (ErrorMessageResourceName)
    /// </summary>
    public static class Messages
    {
        /// <summary>
        /// These are the outcome texts for a successful create, edit and delete.
        /// </summary>
        public static string CreateSuccess { get { return "Registro cadastrado com sucesso!"; } }
        public static string EditSuccess { get { return "Registro alterado com sucesso!"; } }
        public static string DeleteSuccess { get { return "Registro excluído com sucesso!"; } }

        /// <summary>
        /// The Req* properties are texts for required fields, and most of them name the specific
        /// field to inform or select.
        /// </summary>
        public static string ReqBirthday { get { return "Informe a data de nascimento."; } }
        public static string ReqCPF { get { return "Informe o CPF."; } }
        /// <summary>
        /// ReqCargo and ReqLoja return the same generic "required field" text, so the message alone
        /// does not say which of the two fields failed.
        /// </summary>
        public static string ReqCargo { get { return "Campo obrigatório."; } }
        public static string ReqComputer { get { return "Selecione a CPU."; } }
        public static string ReqCustomer { get { return "Selecione o cliente."; } }
        public static string ReqEmail { get { return "Informe o e-mail."; } }
        public static string ReqForm { get { return "Selecione a tela."; } }
        public static string ReqIconForm { get { return "Informe o ícone."; } }
        public static string ReqLogin { get { return "Informe o login."; } }
        public static string ReqLoja { get { return "Campo obrigatório."; } }
        public static string ReqNameProfile { get { return "Informe o nome."; } }
        public static string ReqNomeController { get { return "Informe o nome da controller."; } }
        public static string ReqNomeForm { get { return "Informe o nome da tela."; } }
        public static string ReqNomeProduct { get { return "Informe o nome do produto."; } }
        public static string ReqNomeProductType { get { return "Informe o tipo do produto."; } }
        /// <summary>
        /// Besides validation, UserService.ChangePassword throws this text as a FaultException when
        /// the new password is null or empty.
        /// </summary>
        public static string ReqPassWord { get { return "Informe a senha."; } }
        public static string ReqProduct { get { return "Selecione o produto."; } }
        public static string ReqProductType { get { return "Selecione o tipo do produto."; } }
        public static string ReqProfile { get { return "Selecione o perfil."; } }
        public static string ReqUserName { get { return "Informe o usuário."; } }
        /// <summary>
        /// Unlike the Req* texts, this one reports an e-mail in the wrong format rather than a
        /// missing e-mail.
        /// </summary>
        public static string ValidationFormatEmail { get { return "E-mail em formato inválido."; } }
    }
}
