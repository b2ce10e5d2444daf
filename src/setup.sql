-- Creates the database and user that a fresh instance connects with (FormMain's defaults).
CREATE DATABASE IF NOT EXISTS superticker CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'Updater'@'localhost' IDENTIFIED BY 'YOUR_DB_PASSWORD';
CREATE USER IF NOT EXISTS 'Updater'@'127.0.0.1' IDENTIFIED BY 'YOUR_DB_PASSWORD';
GRANT ALL ON superticker.* TO 'Updater'@'localhost';
GRANT ALL ON superticker.* TO 'Updater'@'127.0.0.1';
