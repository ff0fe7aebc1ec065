-- Tables of Paie's database (MariaDB), created when absent.

-- The natures of exempted elements, listed and edited by the "Nature d'exonération" screen.
CREATE TABLE IF NOT EXISTS NatElemExo (
  iden INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  cod VARCHAR(10),
  lib VARCHAR(100),
  etat SMALLINT,
  util SMALLINT,
  cre DATETIME,
  `mod` DATETIME,
  creePar VARCHAR(50)
);
