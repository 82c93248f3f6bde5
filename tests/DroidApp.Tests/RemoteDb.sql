-- The remote database of the tests and of a manual run: MariaDB runs this file at each start
-- (--init-file), so every statement may run again.
CREATE DATABASE IF NOT EXISTS stock CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'droid'@'%' IDENTIFIED BY 'droid-pw';
GRANT ALL ON stock.* TO 'droid'@'%';
-- A second login whose password holds ';' and '=' (the connection screen's test).
CREATE USER IF NOT EXISTS 'droid2'@'%' IDENTIFIED BY 'pw;x=1';
GRANT ALL ON stock.* TO 'droid2'@'%';
-- Products the app looks up (ConfigureRemoteToLocal maps its columns).
CREATE TABLE IF NOT EXISTS stock.items (id INT AUTO_INCREMENT PRIMARY KEY, item_name VARCHAR(100), ean VARCHAR(40),
  unit VARCHAR(10), stock_qty DECIMAL(12,3), price DECIMAL(10,2), sku VARCHAR(20));
INSERT IGNORE INTO stock.items VALUES (1, 'Remote Milk', '3850001', 'l', 12.5, 1.99, 'M-1'),
  (2, 'Remote Bag', '3850002', 'pcs', 40, 0, 'B-2');
-- Counted lines the app sends (ConfigureLocalToRemote maps its columns).
CREATE TABLE IF NOT EXISTS stock.stock_count (id INT AUTO_INCREMENT PRIMARY KEY, device VARCHAR(20), counted_at DATETIME,
  qty DECIMAL(12,3), barcode VARCHAR(40), list_name VARCHAR(50), item_code VARCHAR(20));
