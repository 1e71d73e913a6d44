/*
 * Configures one RepositoryBase per table. Each constructor passes the table name, the key column,
 * the where clause used by Get, the columns written by Create and the columns set by Edit. Most
 * build their where clause with Filter, where ids at or below zero and null texts do not filter.
 */
using CORE.Domain.Entities;
using CORE.Domain.Interfaces.Repositories;

namespace CORE.Infrastructure.Repositories
{
    public class ProfileRepository : RepositoryBase<Profile>, IProfileRepository
    {
        public ProfileRepository(DBCore db)
            : base(db, "profile", "IdProfile",
                  Filter(new[] { "IdProfile" }, new[] { "Name" }),
                  new[] { "Name", "FlActive", "CreateUser" },
                  new[] { "Name", "FlActive", "UserModified" })
        {
        }
    }

    public class FormRepository : RepositoryBase<Form>, IFormRepository
    {
        /// <summary>
        /// The insert list includes IdForm, so the caller chooses the new form's id. The tests pick
        /// one past the current maximum.
        /// </summary>
        public FormRepository(DBCore db)
            : base(db, "form", "IdForm",
                  Filter(new[] { "IdForm" }, new[] { "Name", "Descricao" }),
                  new[] { "IdForm", "Name", "Descricao", "Icon", "FlActive" },
                  new[] { "Name", "Descricao", "Icon", "FlActive" })
        {
        }
    }

    public class ConfigurationRepository : RepositoryBase<ConfigurationSystem>, IConfigurationRepository
    {
        /// <summary>
        /// The where clause "true" makes Get return every configuration row, ordered by key,
        /// whatever filter is passed.
        /// </summary>
        public ConfigurationRepository(DBCore db)
            : base(db, "configurationsystem", "IdConfigurationSystem", "true",
                  new[] { "Name", "ColorSystem" },
                  new[] { "Name", "ColorSystem" })
        {
        }
    }

    public class DocumentoRepository : RepositoryBase<Documento>, IDocumentoRepository
    {
        /// <summary>
        /// This filter has no "at or below zero" escape: Get returns only the documents whose
        /// IdFuncionario equals the filter's value. Edit cannot move a document to another employee
        /// because IdFuncionario is not in the update list.
        /// </summary>
        public DocumentoRepository(DBCore db)
            : base(db, "documento", "IdDocumento", "t.IdFuncionario = @IdFuncionario",
                  new[] { "IdFuncionario", "Nome", "Caminho", "Extensao", "CreateUser" },
                  new[] { "Nome", "Caminho", "Extensao" })
        {
        }
    }

    public class CargoRepository : RepositoryBase<Cargo>
    {
        /// <summary>
        /// As in the other registers, CreateUser is only inserted and UserModified is only updated.
        /// </summary>
        public CargoRepository(DBCore db)
            : base(db, "cargo", "IdCargo",
                  Filter(new[] { "IdCargo" }, new[] { "Nome" }),
                  new[] { "Nome", "FlActive", "CreateUser" },
                  new[] { "Nome", "FlActive", "UserModified" })
        {
        }
    }

    public class LojaRepository : RepositoryBase<Loja>
    {
        public LojaRepository(DBCore db)
            : base(db, "loja", "IdLoja",
                  Filter(new[] { "IdLoja" }, new[] { "Nome", "CNPJ", "Descricao" }),
                  new[] { "Nome", "CNPJ", "Descricao", "FlActive", "CreateUser" },
                  new[] { "Nome", "CNPJ", "Descricao", "FlActive", "UserModified" })
        {
        }
    }
}
