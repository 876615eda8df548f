-- The test database: small tables whose statistics are worked out by hand in the tests.
DROP DATABASE IF EXISTS datamanagement_test;
CREATE DATABASE datamanagement_test;
CREATE USER IF NOT EXISTS 'dm_test'@'localhost' IDENTIFIED BY 'dm_test';
GRANT ALL PRIVILEGES ON datamanagement_test.* TO 'dm_test'@'localhost';
USE datamanagement_test;
CREATE TABLE customers (id INT PRIMARY KEY, name VARCHAR(50) NOT NULL, city VARCHAR(50) NULL);
INSERT INTO customers VALUES (1, 'Anna', NULL), (2, 'Bela', NULL), (3, 'Cili', 'Pecs'), (4, 'Dora', NULL);
CREATE TABLE orders (id INT PRIMARY KEY, customer_id BIGINT NOT NULL, amount DECIMAL(10,2) NULL);
INSERT INTO orders VALUES (1, 1, 10), (2, 1, 20), (3, 3, 30), (4, 4, NULL);
CREATE TABLE measures (id INT PRIMARY KEY, v INT NULL, same INT NULL, blank INT NULL);
INSERT INTO measures (id, v, same) VALUES (1, 1, 5), (2, 2, 5), (3, 3, 5), (4, 4, 5), (5, 5, 5), (6, 6, 5), (7, 7, 5), (8, 8, 5), (9, NULL, NULL);
CREATE TABLE empty_table (id INT PRIMARY KEY, v INT NULL);
CREATE TABLE drop_me (id INT PRIMARY KEY, gone INT NULL);
CREATE TABLE rename_me (id INT PRIMARY KEY, old_name INT NULL, taken INT NULL);
