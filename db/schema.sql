-- Tables of the back office and their seed rows (MariaDB, utf8mb4).

CREATE TABLE sys_resource (
  rs_id INT NOT NULL PRIMARY KEY,
  rs_name VARCHAR(50) NOT NULL
);

CREATE TABLE sys_rose (
  rid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  rose_name VARCHAR(50) NOT NULL,
  des VARCHAR(200)
);

-- the rights a role holds
CREATE TABLE sys_rose_resource (
  rid INT NOT NULL,
  rs_id INT NOT NULL,
  PRIMARY KEY (rid, rs_id)
);

CREATE TABLE sys_user (
  uid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  rid INT NOT NULL,
  username VARCHAR(50) NOT NULL UNIQUE,
  password VARCHAR(50) NOT NULL,
  realname VARCHAR(50),
  department VARCHAR(50),
  qq VARCHAR(20),
  email VARCHAR(100),
  tel VARCHAR(30),
  state INT NOT NULL DEFAULT 0
);

CREATE TABLE c_customer (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  username VARCHAR(50) NOT NULL,
  password VARCHAR(50),
  types INT NOT NULL DEFAULT 1,
  c_name VARCHAR(100) NOT NULL,
  c_code VARCHAR(50),
  tariffline VARCHAR(50),
  tel VARCHAR(30),
  mobile VARCHAR(30),
  email VARCHAR(100),
  link_men VARCHAR(50),
  address VARCHAR(200),
  account_info VARCHAR(200),
  prestige_info VARCHAR(200),
  remark VARCHAR(500),
  `rank` INT NOT NULL DEFAULT 0,
  state INT NOT NULL DEFAULT 0
);

CREATE TABLE c_depot (
  depot_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  depot_name VARCHAR(100) NOT NULL,
  state INT NOT NULL DEFAULT 0
);

CREATE TABLE c_logistics (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  logistics_name VARCHAR(100) NOT NULL,
  description VARCHAR(500)
);

-- area 1 is the root that "root" stands for
CREATE TABLE c_area (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  area_name VARCHAR(100) NOT NULL,
  parent_id INT NOT NULL
);

-- type 1 is the root that "root" stands for
CREATE TABLE products_type (
  type_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  type_name VARCHAR(100) NOT NULL,
  description VARCHAR(500),
  parent_id INT NOT NULL,
  state INT NOT NULL DEFAULT 0
);

CREATE TABLE products_brand (
  brand_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  brand_name VARCHAR(100) NOT NULL,
  description VARCHAR(500),
  state INT NOT NULL DEFAULT 0
);

CREATE TABLE products (
  product_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  product_name VARCHAR(100) NOT NULL,
  type_id INT,
  brand_id INT,
  cost_price DOUBLE,
  wholesale_price DOUBLE,
  retail_price DOUBLE,
  units VARCHAR(20),
  weight VARCHAR(20),
  material VARCHAR(50),
  spec VARCHAR(50),
  prc VARCHAR(50),
  upperLimit INT,
  lowerLimit INT,
  expiry_date VARCHAR(20),
  code VARCHAR(50),
  description TEXT
);

-- state 0 new, 1 audited
CREATE TABLE sales_order (
  sales_orderId VARCHAR(30) NOT NULL PRIMARY KEY,
  sales_type INT NOT NULL DEFAULT 0,
  create_date DATETIME,
  username VARCHAR(50) NOT NULL,
  customer_id INT NOT NULL,
  depot_id INT NOT NULL,
  delivery_type VARCHAR(50),
  delivery_place VARCHAR(200),
  logistics_id INT,
  logistics_num VARCHAR(50),
  sales_income DECIMAL(18,2) NOT NULL DEFAULT 0,
  attach_pay DECIMAL(18,2) NOT NULL DEFAULT 0,
  discount DECIMAL(18,2) NOT NULL DEFAULT 0,
  description VARCHAR(500),
  auditing_user VARCHAR(50),
  state INT NOT NULL DEFAULT 0
);

CREATE TABLE order_detail (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  order_id VARCHAR(30) NOT NULL,
  price DECIMAL(18,2) NOT NULL,
  discount_rate DECIMAL(18,2) NOT NULL,
  quantity INT NOT NULL,
  products_id INT NOT NULL
);

-- the admin header's language name
CREATE TABLE T12_ISPETZHUANYIN (
  rowguid INT NOT NULL PRIMARY KEY,
  WEBZHUANYINZW VARCHAR(50)
);

-- the right numbers the pages and handlers check
INSERT INTO sys_resource (rs_id, rs_name) VALUES
  (1, '用户管理'), (2, '行政区域管理'), (3, '角色管理'), (4, '仓库管理'), (5, '物流公司管理'),
  (8, '商品品牌管理'), (9, '商品类型管理'), (10, '商品管理'), (11, '客户管理'),
  (12, '销售订单录入'), (13, '销售订单管理');

INSERT INTO sys_rose (rid, rose_name, des) VALUES (1, '系统管理员', '拥有全部权限');
INSERT INTO sys_rose_resource (rid, rs_id) SELECT 1, rs_id FROM sys_resource;
INSERT INTO sys_user (uid, rid, username, password, realname, state) VALUES (1, 1, 'admin', 'admin', '管理员', 0);

INSERT INTO c_area (id, area_name, parent_id) VALUES (1, '全部地区', 0);
INSERT INTO products_type (type_id, type_name, description, parent_id, state) VALUES (1, '全部类型', '', 0, 0);
INSERT INTO T12_ISPETZHUANYIN (rowguid, WEBZHUANYINZW) VALUES (1, '中文');
