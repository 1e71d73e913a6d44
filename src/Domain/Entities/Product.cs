/*
 * Product, product type, computer and link records. Each has a non-nullable active flag and
 * non-nullable creator and modifier ids, unlike Cargo, Profile or Funcionario. Product points to
 * its type and to a Funcionario as customer, and it holds its computer links. ComputerXProduct and
 * CustomerXProduct each pair a product with a computer or with a customer. PAGE describes a menu
 * entry using upper-case, column-style names.
 */
using System.Collections.Generic;

namespace CORE.Domain.Entities
{
    // Produtos, tipos, computadores e seus vínculos: só os membros que os perfis do AutoMapper mapeiam (nenhuma tela os usa)
    public class Product
    {
        public int IdProduct { get; set; }
        public string Name { get; set; }
        public string Descricao { get; set; }
        public ProductType ProductType { get; set; }
        /// <summary>
        /// Typed as Funcionario, so a product's customer is an employee record.
        /// </summary>
        public Funcionario Customer { get; set; }
        public List<ComputerXProduct> ComputerXProduct { get; set; }
        public bool FlActive { get; set; }
        public int CreateUser { get; set; }
        public int UserModified { get; set; }
    }

    public class ProductType
    {
        public string Name { get; set; }
        public bool FlActive { get; set; }
        public int CreateUser { get; set; }
        public int UserModified { get; set; }
    }

    public class Computer
    {
        public int IdComputer { get; set; }
        public string Ip { get; set; }
        public string HostName { get; set; }
        public bool FlActive { get; set; }
        public int CreateUser { get; set; }
        public int UserModified { get; set; }
    }

    public class ComputerXProduct
    {
        public Computer Computer { get; set; }
        public Product Product { get; set; }
        public bool FlActive { get; set; }
        public int CreateUser { get; set; }
        public int UserModified { get; set; }
    }

    public class CustomerXProduct
    {
        public Product Product { get; set; }
        public Funcionario Customer { get; set; }
        public bool FlActive { get; set; }
        public int CreateUser { get; set; }
        public int UserModified { get; set; }
    }

    public class PAGE
    {
        public int ID_PAGE { get; set; }
        public string NAME_MENU { get; set; }
        public string URL { get; set; }
        public string ICON_PAGE { get; set; }
        public bool FL_ACTIVE { get; set; }
    }
}
