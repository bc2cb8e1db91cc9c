-- The till's side of the database for the example: two registers, a cashier, the branch and a
-- few articles with stock in warehouse 1 and their units. 7509999999999 is an extra code that
-- reaches 7501000000042 only through tblCodArticuloExtra.
DELETE FROM tblCajas;
INSERT INTO tblCajas (COD_CAJ, CDSO_SESION) VALUES (1, ''), (2, '');
DELETE FROM tblUsuarios;
INSERT INTO tblUsuarios (COD_USU, NOM_USU) VALUES ('CAJ01', 'Cajero Uno');
DELETE FROM tblparametrosgenerales;
INSERT INTO tblparametrosgenerales (COD_SUCU) VALUES ('45');
DELETE FROM tblcatarticulos;
INSERT INTO tblcatarticulos (COD1_ART, DES1_ART) VALUES
  ('7501000000011', 'PARACETAMOL 500 MG 20 TAB'),
  ('7501000000028', 'IBUPROFENO 400 MG 10 TAB'),
  ('7501000000035', 'OMEPRAZOL 20 MG 14 CAP'),
  ('7501000000042', 'LORATADINA 10 MG 20 TAB');
DELETE FROM tblCodArticuloExtra;
INSERT INTO tblCodArticuloExtra (COD_ART, CODART_EXTRA) VALUES ('7501000000042', '7509999999999');
DELETE FROM tblExiPorAlmacen;
INSERT INTO tblExiPorAlmacen (COD1_ART, COD_ALM, EXI_ALM) VALUES
  ('7501000000011', '1', 24), ('7501000000028', '1', 1), ('7501000000035', '1', 10), ('7501000000042', '1', 12);
DELETE FROM tblUndCosPreArt;
INSERT INTO tblUndCosPreArt (COD1_ART, COD_UND, EQV_UND) VALUES
  ('7501000000011', 'PZA', 1), ('7501000000011', 'CJA', 12), ('7501000000028', 'PZA', 1),
  ('7501000000035', 'PZA', 1), ('7501000000042', 'PZA', 1);
