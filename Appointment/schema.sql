CREATE TABLE users (user_id INTEGER PRIMARY KEY AUTOINCREMENT, user_name TEXT NOT NULL UNIQUE, passwd TEXT);
CREATE TABLE settings (name TEXT PRIMARY KEY, value TEXT);
CREATE TABLE cust_info (cust_id INTEGER PRIMARY KEY AUTOINCREMENT, first_name TEXT, last_name TEXT, birthday TEXT, insurance_num TEXT, address TEXT, email TEXT, phone_cell TEXT, ssn TEXT, balance NUMERIC DEFAULT 0, company TEXT, isvender INTEGER DEFAULT 0);
CREATE TABLE notes (cust_id INTEGER PRIMARY KEY, notes BLOB);
CREATE TABLE images (image_id INTEGER PRIMARY KEY AUTOINCREMENT, cust_id INTEGER, image BLOB);
CREATE TABLE appt (app_id INTEGER PRIMARY KEY AUTOINCREMENT, cust_id INTEGER UNIQUE, appt_time INTEGER);
CREATE TABLE inven_node (node_id INTEGER PRIMARY KEY AUTOINCREMENT, parent_id INTEGER DEFAULT 0, descript TEXT);
CREATE TABLE inven (inv_id INTEGER PRIMARY KEY AUTOINCREMENT, sku TEXT NOT NULL UNIQUE, node_id INTEGER, descript TEXT, price NUMERIC DEFAULT 0, unit TEXT, qty NUMERIC DEFAULT 0);
CREATE TABLE sr (sr_id INTEGER PRIMARY KEY AUTOINCREMENT, sr_date TEXT, cust_id INTEGER, isReceiving INTEGER, descript TEXT, user_id INTEGER);
CREATE TABLE sr_items (sr_items_id INTEGER PRIMARY KEY AUTOINCREMENT, sr_id INTEGER, inv_id INTEGER, sku TEXT, price NUMERIC, qty NUMERIC, amout NUMERIC);
CREATE VIEW view_srHistory AS
SELECT sr.sr_id, cust_info.company, sr.sr_date AS date, sr_items.sku, inven.descript, inven.unit, sr_items.qty, sr_items.price, sr.isReceiving, sr_items.inv_id
FROM sr JOIN sr_items ON sr_items.sr_id = sr.sr_id
LEFT JOIN cust_info ON cust_info.cust_id = sr.cust_id
LEFT JOIN inven ON inven.inv_id = sr_items.inv_id;
