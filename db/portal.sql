-- The web portal's client list, which frmMain reads at start: each db_name names a client database.
CREATE DATABASE IF NOT EXISTS `portal`;
CREATE TABLE IF NOT EXISTS `portal`.`clients` (
	`id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
	`db_name` VARCHAR(64) NOT NULL
);
