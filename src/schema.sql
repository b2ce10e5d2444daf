-- The reader's tables, with the columns that FormMain reads and writes.
CREATE TABLE IF NOT EXISTS sr_users_hub (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  hub_name VARCHAR(100) NOT NULL
);

CREATE TABLE IF NOT EXISTS stock_topic (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  market VARCHAR(100) NOT NULL,
  broadcastName VARCHAR(100) NOT NULL,
  sourceID INT NOT NULL,
  hubID INT NULL
);

CREATE TABLE IF NOT EXISTS stock (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(255) NOT NULL,
  symbol VARCHAR(50) NOT NULL,
  datafeedChar VARCHAR(50) NULL,
  price DECIMAL(18,4) NOT NULL,
  priceChange DECIMAL(18,4) NOT NULL,
  volume INT NOT NULL,
  lastTrade DATETIME NOT NULL,
  topicID INT NOT NULL,
  KEY (topicID)
);
