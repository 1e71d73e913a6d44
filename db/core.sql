-- Esquema e carga inicial do banco do CORE (PostgreSQL). Pode ser executado de novo: cria o que falta e não repete a carga.
-- As colunas têm os nomes das propriedades das entidades (CORE.Domain.Entities).

create table if not exists configurationsystem (
    IdConfigurationSystem serial primary key,
    Name varchar(100) not null,
    ColorSystem varchar(20) not null
);

create table if not exists profile (
    IdProfile serial primary key,
    Name varchar(100) not null,
    FlActive boolean not null default true,
    CreateUser int not null default 0,
    UserModified int
);

-- As telas: IdForm como em FormEnum, Name como o nome da controller
create table if not exists form (
    IdForm int primary key,
    Name varchar(100) not null,
    Descricao varchar(200),
    Icon varchar(100),
    FlActive boolean not null default true
);

create table if not exists profilexform (
    IdProfileXForm serial primary key,
    IdProfile int not null references profile,
    IdForm int not null references form,
    FlSearch boolean not null default false,
    FlCreate boolean not null default false,
    FlUpdate boolean not null default false,
    FlDelete boolean not null default false,
    FlActive boolean not null default true,
    CreateUser int not null default 0
);

create table if not exists users (
    IdUser serial primary key,
    IdProfile int not null references profile,
    Name varchar(100) not null,
    Login varchar(100) not null unique,
    Email varchar(200),
    Document varchar(20),
    Birthday date,
    Phone varchar(30),
    Password varchar(100) not null,
    FlActive boolean not null default true
);

create table if not exists cargo (
    IdCargo serial primary key,
    Nome varchar(100) not null,
    FlActive boolean not null default true,
    CreateUser int not null default 0,
    UserModified int
);

create table if not exists loja (
    IdLoja serial primary key,
    Nome varchar(100) not null,
    CNPJ varchar(20),
    Descricao varchar(200),
    FlActive boolean not null default true,
    CreateUser int not null default 0,
    UserModified int
);

create table if not exists funcionario (
    IdFuncionario serial primary key,
    Nome varchar(100) not null,
    Matricula varchar(30),
    NomePai varchar(100),
    NomeMae varchar(100),
    DtNascimento date,
    Nacionalidade varchar(50),
    Naturalidade varchar(50),
    DtAdmissao date not null,
    DtDemissao date,
    Cep varchar(10),
    Logradouro varchar(200),
    Numero varchar(20),
    Bairro varchar(100),
    Cidade varchar(100),
    NrTelefone varchar(30),
    NrCelular varchar(30),
    Email varchar(200),
    NrCPF varchar(20),
    DtEmissaoCPF date,
    NrRG varchar(20),
    NrPisNrPasep varchar(20),
    NrCTPS varchar(20),
    SerieCTPS varchar(20),
    UfCTPS varchar(2),
    DtEmissaoCTPS date,
    NrTituloEleitoral varchar(20),
    NrCertificadoReservista varchar(20),
    NrCNH varchar(20),
    DtPrimeiraCNH date,
    DtVencimentoCNH date,
    Banco varchar(50),
    Agencia varchar(20),
    Conta varchar(20),
    SalarioBase numeric(12, 2) not null default 0,
    FlActive boolean not null default true,
    IdCargo int not null references cargo,
    IdLoja int not null references loja,
    IdSexo int,
    IdEstadoCivil int,
    IdTipoConta int,
    IdEstado int,
    CreateUser int not null default 0,
    UserModified int,
    UserCienteVencExperiencia int references users,
    DtCienteVencExperiencia timestamp
);

create table if not exists documento (
    IdDocumento serial primary key,
    IdFuncionario int not null references funcionario,
    Nome varchar(200) not null,
    Caminho varchar(500) not null,
    Extensao varchar(100),
    CreateUser int not null default 0
);

-- Carga inicial: a configuração, as telas, o perfil Administrador com todos os acessos e o usuário admin
insert into configurationsystem (IdConfigurationSystem, Name, ColorSystem) values (1, 'CORE BackOffice', '#1f4e79') on conflict do nothing;

insert into form (IdForm, Name, Descricao, Icon) values
    (1, 'User', 'Usuários', 'user'), (2, 'Profile', 'Perfis', 'users'), (3, 'Form', 'Telas', 'window'),
    (4, 'ProfileForm', 'Acessos', 'key'), (5, 'Funcionario', 'Funcionários', 'id-card'), (6, 'Product', 'Produtos', 'box'),
    (7, 'ProductType', 'Tipos de produto', 'tags'), (8, 'Configuration', 'Configuração', 'cog'),
    (9, 'ComputerProduct', 'CPU x Produto', 'link'), (10, 'Computer', 'CPUs', 'desktop'),
    (11, 'CustomerProduct', 'Cliente x Produto', 'link'), (12, 'Loja', 'Lojas', 'store'), (13, 'Cargo', 'Cargos', 'briefcase')
on conflict do nothing;

insert into profile (IdProfile, Name) values (1, 'Administrador') on conflict do nothing;

insert into profilexform (IdProfile, IdForm, FlSearch, FlCreate, FlUpdate, FlDelete)
select 1, f.IdForm, true, true, true, true from form f
where not exists (select 1 from profilexform x where x.IdProfile = 1 and x.IdForm = f.IdForm);

insert into users (IdUser, IdProfile, Name, Login, Email, Password) values (1, 1, 'Administrador', 'admin', 'admin@core.local', 'admin') on conflict do nothing;

-- As senhas ficam como hash bcrypt (o site as confere com BCrypt.Net): a do admin e as que ainda estiverem como foram digitadas
create extension if not exists pgcrypto;
update users set Password = crypt(Password, gen_salt('bf', 11)) where Password not like '$2_$%';

select setval(pg_get_serial_sequence('configurationsystem', 'idconfigurationsystem'), (select max(IdConfigurationSystem) from configurationsystem));
select setval(pg_get_serial_sequence('profile', 'idprofile'), (select max(IdProfile) from profile));
select setval(pg_get_serial_sequence('users', 'iduser'), (select max(IdUser) from users));
