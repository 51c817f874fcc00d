-- The tables that every database has, local (velvelio, bririvik_bravotra) and the state office's (bririvik_AM).
CREATE TABLE TB_CATEGORIA (CAT_ID integer PRIMARY KEY, CAT_NOME varchar(100));

CREATE TABLE TB_REL_FECHAMENTO (
  RF_ID serial PRIMARY KEY, IGR_CODIGO varchar(20), RF_MES integer, RF_ANO integer,
  CAT_ID integer, CAT_NOME varchar(100), RF_VALOR numeric(18,2));

CREATE TABLE TB_MESES_FECHAMENTO_IGREJA (
  MFI_ID serial PRIMARY KEY, IGR_CODIGO varchar(20), MFI_MES integer, MFI_ANO integer,
  MFI_MES_EXTENSO varchar(20), MFI_VALOR numeric(18,2));
