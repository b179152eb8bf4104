-- MariaDB schema of WelteTraDBEntities3: one table per entity set, then the stored procedures.
-- Loaded into a new database by .ci/setup.sh (start.sh for the site, .ci/run for the tests).

CREATE TABLE customer (
    c_name VARCHAR(100) NOT NULL PRIMARY KEY,
    mobile_no DECIMAL(18,0),
    book_page_no INT,
    c_address VARCHAR(200),
    c_status BOOLEAN
);

CREATE TABLE artical (
    artical_no INT NOT NULL,
    artical_name VARCHAR(100) NOT NULL,
    color VARCHAR(50) NOT NULL,
    stock_in_danger_limit INT,
    pair_rate INT,
    pair_disc INT,
    a_status BOOLEAN,
    PRIMARY KEY (artical_no, artical_name, color)
);

CREATE TABLE stock (
    st_id INT AUTO_INCREMENT PRIMARY KEY,
    artical_no INT,
    artical_name VARCHAR(100),
    qty INT,
    color VARCHAR(50),
    FOREIGN KEY (artical_no, artical_name, color) REFERENCES artical (artical_no, artical_name, color)
);

CREATE TABLE special_customer (
    sc_id INT AUTO_INCREMENT PRIMARY KEY,
    c_name VARCHAR(100),
    artical_no INT,
    artical_name VARCHAR(100),
    pair_rate INT,
    pair_disc INT,
    disc_for_all_articals INT,
    s_status BOOLEAN,
    FOREIGN KEY (c_name) REFERENCES customer (c_name)
);

CREATE TABLE reciepts (
    c_name VARCHAR(100) NOT NULL PRIMARY KEY,
    dues DECIMAL(18,2),
    pending_amount INT,
    FOREIGN KEY (c_name) REFERENCES customer (c_name)
);

CREATE TABLE reciepts_detail (
    r_id INT AUTO_INCREMENT PRIMARY KEY,
    c_name VARCHAR(100),
    dues_prev INT,
    pending_amount INT,
    payment INT,
    pending_payment INT,
    claim INT,
    remaining INT,
    r_date DATETIME,
    FOREIGN KEY (c_name) REFERENCES customer (c_name)
);

CREATE TABLE sale_bill (
    invoice_no INT NOT NULL PRIMARY KEY,
    customer_name VARCHAR(100),
    total_amount INT,
    item_qty INT,
    s_date DATETIME,
    verification_status BOOLEAN,
    payable_total_amount INT,
    FOREIGN KEY (customer_name) REFERENCES customer (c_name)
);

CREATE TABLE sale_bill_detail (
    sb_id INT AUTO_INCREMENT PRIMARY KEY,
    invoice_no INT,
    artical_no INT,
    artical_name VARCHAR(100),
    color VARCHAR(50),
    pair_rate INT,
    pair_disc INT,
    qty INT,
    amount INT,
    FOREIGN KEY (invoice_no) REFERENCES sale_bill (invoice_no),
    FOREIGN KEY (artical_no, artical_name, color) REFERENCES artical (artical_no, artical_name, color)
);

CREATE TABLE pending_amounts (
    p_id INT AUTO_INCREMENT PRIMARY KEY,
    c_name VARCHAR(100),
    invoice_no INT,
    artical_no INT,
    artical_name VARCHAR(100),
    color VARCHAR(50),
    qty INT,
    p_date DATETIME,
    amount INT,
    FOREIGN KEY (c_name) REFERENCES customer (c_name),
    FOREIGN KEY (invoice_no) REFERENCES sale_bill (invoice_no),
    FOREIGN KEY (artical_no, artical_name, color) REFERENCES artical (artical_no, artical_name, color)
);

CREATE TABLE sale_return_bill (
    invoice_no INT NOT NULL PRIMARY KEY,
    customer_name VARCHAR(100),
    total_amount INT,
    payable_total_amount INT,
    item_qty INT,
    s_date DATETIME,
    verification_status BOOLEAN,
    FOREIGN KEY (invoice_no) REFERENCES sale_bill (invoice_no),
    FOREIGN KEY (customer_name) REFERENCES customer (c_name)
);

CREATE TABLE sale_return_bill_detail (
    sr_id INT AUTO_INCREMENT PRIMARY KEY,
    invoice_no INT,
    artical_no INT,
    artical_name VARCHAR(100),
    color VARCHAR(50),
    pair_rate INT,
    pair_disc INT,
    qty INT,
    amount INT,
    FOREIGN KEY (invoice_no) REFERENCES sale_return_bill (invoice_no),
    FOREIGN KEY (artical_no, artical_name, color) REFERENCES artical (artical_no, artical_name, color)
);

-- Stored procedures: parameter names as the context's ObjectParameters; columns qualified,
-- since a parameter hides a column of the same name.
DELIMITER //
DELIMITER ;
