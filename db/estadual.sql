-- The state office's database (bririvik_AM), after comum.sql.
CREATE TABLE TB_MES_EXTENSO (MES integer PRIMARY KEY, MES_EXTENSO varchar(20));
INSERT INTO TB_MES_EXTENSO VALUES (1, 'Janeiro'), (2, 'Fevereiro'), (3, 'Março'), (4, 'Abril'), (5, 'Maio'), (6, 'Junho'),
  (7, 'Julho'), (8, 'Agosto'), (9, 'Setembro'), (10, 'Outubro'), (11, 'Novembro'), (12, 'Dezembro');
