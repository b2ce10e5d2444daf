-- Tables of the BLSoft stand-ins, loaded into the reader's database.
CREATE TABLE IF NOT EXISTS agent_status (
  module VARCHAR(64) NOT NULL,
  machine VARCHAR(64) NOT NULL,
  state TINYINT(1) NOT NULL,
  message VARCHAR(255) NOT NULL,
  beatInterval INT NOT NULL,
  lastBeat DATETIME NOT NULL,
  PRIMARY KEY (module, machine)
);

CREATE TABLE IF NOT EXISTS source (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(100) NOT NULL UNIQUE,
  broadcastName VARCHAR(100) NOT NULL,
  type VARCHAR(32) NOT NULL,
  url VARCHAR(255) NOT NULL,
  lastUpdate DATETIME NULL
);
