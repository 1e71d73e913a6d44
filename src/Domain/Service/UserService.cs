using CORE.CrossCutting;
using CORE.Domain.Entities;
using CORE.Domain.Interfaces.Repositories;
using CORE.Domain.Interfaces.Services;
using System;
using System.Configuration;
using System.IO;
using System.Net.Configuration;
using System.Net.Mail;
using System.ServiceModel;

namespace CORE.Domain.Service
{
    public class UserService : ServiceBase<User>, IUserService
    {
        private readonly IUserRepository _userRepository;
        private readonly IProfileXFormRepository _profileXFormRepository;

        public UserService(IUserRepository userRepository, IProfileXFormRepository profileXFormRepository) : base(userRepository)
        {
            _userRepository = userRepository;
            _profileXFormRepository = profileXFormRepository;
        }

        /// <summary>
        /// Usuário ativo do login informado, com o perfil, os acessos ativos do perfil e suas telas; null se não houver
        /// </summary>
        public User SignIn(User user)
        {
            var usuario = _userRepository.GetBy(nameof(User.Login), user.Login);
            // A null or false FlActive is treated like an unknown login.
            if (usuario == null || usuario.FlActive != true)
                return null;

            // This assumes GetBy returns the user with Profile populated. Only active profile-form
            // links are loaded, and the access filter reads this list.
            usuario.Profile.ProfileXForm = _profileXFormRepository.Get(new ProfileXForm { IdProfile = usuario.IdProfile, FlActive = true });
            return usuario;
        }

        /// <summary>
        /// As senhas são guardadas como hash bcrypt, nunca como foram digitadas; na alteração, senha vazia mantém a atual
        /// </summary>
        public override int Create(User user)
        {
            // HashPassword salts each call, so the same password yields different hashes. Compare
            // passwords only with Verify.
            user.Password = BCrypt.Net.BCrypt.HashPassword(user.Password);
            return base.Create(user);
        }

        public override void Edit(User user)
        {
            // Only null skips hashing, so an empty string would be hashed and stored as the new
            // password. The edit test relies on an empty form field arriving here as null.
            if (user.Password != null)
                user.Password = BCrypt.Net.BCrypt.HashPassword(user.Password);
            base.Edit(user);
        }

        public void ChangePassword(User user, string newPassword)
        {
            var usuario = _repository.GetById(user.IdUser);
            // A null current password is checked as empty so Verify gets a string. An unknown id
            // and a wrong password give the same message.
            if (usuario == null || !BCrypt.Net.BCrypt.Verify(user.Password ?? string.Empty, usuario.Password))
                throw new FaultException("Senha atual inválida!");
            // This is checked after the current password, so a wrong current password is reported
            // first.
            if (string.IsNullOrEmpty(newPassword))
                throw new FaultException(Messages.ReqPassWord);

            // Only the password column is written, unlike Edit, which saves the whole entity.
            _userRepository.UpdatePassword(user.IdUser, BCrypt.Net.BCrypt.HashPassword(newPassword));
        }

        /// <summary>
        /// Gera uma nova senha para o usuário do e-mail e a envia a esse endereço (configuração SMTP do Web.config)
        /// </summary>
        public void ResetPassword(string email)
        {
            var usuario = _userRepository.GetBy(nameof(User.Email), email);
            if (usuario == null)
                throw new FaultException("E-mail não cadastrado!");

            // The N format gives 32 hex digits without hyphens, and the first 8 become the
            // password.
            var senha = Guid.NewGuid().ToString("N").Substring(0, 8);
            // The hash is stored before the mail is sent. If Send throws, the new password is
            // already in effect but was never delivered.
            _userRepository.UpdatePassword(usuario.IdUser, BCrypt.Net.BCrypt.HashPassword(senha));

            using (var smtp = new SmtpClient())
            using (var mensagem = new MailMessage())
            {
                // O SmtpClient do Mono não lê a forma de entrega do Web.config: ela é lida aqui; a pasta é relativa ao site
                var configuracao = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
                smtp.DeliveryMethod = configuracao.DeliveryMethod;
                if (smtp.DeliveryMethod == SmtpDeliveryMethod.SpecifiedPickupDirectory)
                {
                    // Path.Combine returns the configured location unchanged when it is absolute.
                    smtp.PickupDirectoryLocation = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, configuracao.SpecifiedPickupDirectory.PickupDirectoryLocation);
                    // This does nothing if the folder already exists. Pickup delivery needs the
                    // folder to exist.
                    Directory.CreateDirectory(smtp.PickupDirectoryLocation);
                }
                mensagem.To.Add(usuario.Email);
                mensagem.Subject = "Nova senha";
                mensagem.Body = string.Format("Olá {0}, sua nova senha de acesso é: {1}", usuario.Name, senha);
                smtp.Send(mensagem);
            }
        }
    }
}
