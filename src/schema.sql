-- The tables the chart procedures read, only the columns they read. Dates are text yyyy-MM-dd.
CREATE TABLE [ACMCLI10] (
  [CLIEID] INTEGER NOT NULL PRIMARY KEY,
  [CLIENOM] VARCHAR(100)
);

CREATE TABLE [ACMPROY10] (
  [ProyId] VARCHAR(20) NOT NULL PRIMARY KEY,
  [ProyNom] VARCHAR(100),
  [ProyEstReg] CHAR(1),
  [ProyFchSol] DATE,
  [ProyTipoAreaGraf] VARCHAR(3),
  [ProyEstado] CHAR(1),
  [ProyClieId] INTEGER
);
