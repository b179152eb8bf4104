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

-- Articles and stock (ArticleController)
CREATE PROCEDURE Insert_Artical(artical_no INT, artical_name VARCHAR(100), color VARCHAR(50), stock_danger INT, pair_rate INT, pair_disc INT, a_status BOOLEAN)
INSERT INTO artical (artical_no, artical_name, color, stock_in_danger_limit, pair_rate, pair_disc, a_status)
VALUES (artical_no, artical_name, color, stock_danger, pair_rate, pair_disc, a_status)//

CREATE PROCEDURE Update_Artical(artical_no INT, artical_name VARCHAR(100), color VARCHAR(50), stock_danger INT, pair_rate INT, pair_disc INT, a_status BOOLEAN)
UPDATE artical a SET a.stock_in_danger_limit = stock_danger, a.pair_rate = pair_rate, a.pair_disc = pair_disc, a.a_status = a_status
WHERE a.artical_no = artical_no AND a.artical_name = artical_name AND a.color = color//

CREATE PROCEDURE Add_Stock(artical_no INT, artical_name VARCHAR(100), qty INT, color VARCHAR(50))
IF EXISTS (SELECT 1 FROM stock s WHERE s.artical_no = artical_no AND s.artical_name = artical_name AND s.color = color) THEN
    UPDATE stock s SET s.qty = s.qty + qty WHERE s.artical_no = artical_no AND s.artical_name = artical_name AND s.color = color;
ELSE
    INSERT INTO stock (artical_no, artical_name, qty, color) VALUES (artical_no, artical_name, qty, color);
END IF//

CREATE PROCEDURE Edit_Stock(artical_no INT, artical_name VARCHAR(100), qty INT, color VARCHAR(50))
UPDATE stock s SET s.qty = qty WHERE s.artical_no = artical_no AND s.artical_name = artical_name AND s.color = color//

-- count 1: the colours of that number and name; count 3: the series of the number's first three digits.
CREATE PROCEDURE Artical_By_Id(artical_no VARCHAR(20), articalname VARCHAR(100), count INT)
SELECT a.artical_no, a.artical_name, a.color, a.stock_in_danger_limit, a.pair_rate, a.pair_disc FROM artical a
WHERE (count = 1 AND a.artical_no = artical_no AND a.artical_name = articalname)
   OR (count = 3 AND LEFT(a.artical_no, 3) = LEFT(artical_no, 3))
ORDER BY a.artical_no, a.artical_name, a.color//

CREATE PROCEDURE Get_Stock_BY_ID(artical INT, articalname VARCHAR(100))
SELECT s.st_id, s.artical_no, s.artical_name, s.qty, s.color FROM stock s
WHERE s.artical_no = artical AND s.artical_name = articalname ORDER BY s.color//

CREATE PROCEDURE Get_Artical_Names_BY_ArticalNo(articalno INT)
SELECT DISTINCT a.artical_name FROM artical a WHERE a.artical_no = articalno ORDER BY a.artical_name//

CREATE PROCEDURE Get_Artical_Colors_Names_BY_ArticalNo(articalno INT, articalname VARCHAR(100))
SELECT a.color FROM artical a WHERE a.artical_no = articalno AND a.artical_name = articalname ORDER BY a.color//

-- Customers, their discounts, pendings and receipts (CustomerController)
CREATE PROCEDURE Insert_Customer(c_name VARCHAR(100), mobile DECIMAL(18,0), book_page INT, c_address VARCHAR(200), status BOOLEAN)
INSERT INTO customer (c_name, mobile_no, book_page_no, c_address, c_status) VALUES (c_name, mobile, book_page, c_address, status)//

CREATE PROCEDURE Update_Customer(c_name VARCHAR(100), mobile DECIMAL(18,0), book_page INT, c_address VARCHAR(200), status BOOLEAN)
UPDATE customer c SET c.mobile_no = mobile, c.book_page_no = book_page, c.c_address = c_address, c.c_status = status
WHERE c.c_name = c_name//

CREATE PROCEDURE Add_Special_Customer(c_name VARCHAR(100), artical_no INT, artical_name VARCHAR(100), pair_rate INT, pair_disc INT, disc_for_all INT, s_status BOOLEAN)
INSERT INTO special_customer (c_name, artical_no, artical_name, pair_rate, pair_disc, disc_for_all_articals, s_status)
VALUES (c_name, artical_no, artical_name, pair_rate, pair_disc, disc_for_all, s_status)//

CREATE PROCEDURE Special_Customer_BY_Name(name VARCHAR(100))
SELECT sc.sc_id, sc.c_name, sc.artical_no, sc.artical_name, sc.pair_rate, sc.pair_disc, sc.disc_for_all_articals, sc.s_status
FROM special_customer sc WHERE sc.c_name = name ORDER BY sc.sc_id//

CREATE PROCEDURE Get_Artical_Price(artical_number INT, artical_name VARCHAR(100))
SELECT DISTINCT a.pair_rate FROM artical a WHERE a.artical_no = artical_number AND a.artical_name = artical_name//

-- A customer's balance is the reciepts row: dues and the net pending amount.
CREATE PROCEDURE Insert_Pendings(c_name VARCHAR(100), invoice_no INT, artical_no INT, artical_name VARCHAR(100), color VARCHAR(50), qty INT, p_date DATETIME, amount INT)
BEGIN
    INSERT INTO pending_amounts (c_name, invoice_no, artical_no, artical_name, color, qty, p_date, amount)
    VALUES (c_name, invoice_no, artical_no, artical_name, color, qty, p_date, amount);
    INSERT INTO reciepts (c_name, dues, pending_amount) VALUES (c_name, 0, amount)
    ON DUPLICATE KEY UPDATE reciepts.pending_amount = IFNULL(reciepts.pending_amount, 0) + amount;
END//

CREATE PROCEDURE Update_Pending_Amount(amount INT, c_name VARCHAR(100))
INSERT INTO reciepts (c_name, dues, pending_amount) VALUES (c_name, 0, amount)
ON DUPLICATE KEY UPDATE reciepts.pending_amount = amount//

CREATE PROCEDURE Pending_Details_By_Date(name VARCHAR(100))
SELECT p.p_id, p.c_name, p.invoice_no, p.artical_no, p.artical_name, p.color, p.qty, p.p_date, p.amount
FROM pending_amounts p WHERE p.c_name = name ORDER BY p.p_date, p.p_id//

CREATE PROCEDURE Recieve_Payment(c_name VARCHAR(100), claim INT, dues_prev INT, payment INT, pending_amount INT, r_date DATETIME, remaining INT, pending_payment INT, total_recieve_payment INT)
BEGIN
    INSERT INTO reciepts_detail (c_name, dues_prev, pending_amount, payment, pending_payment, claim, remaining, r_date)
    VALUES (c_name, dues_prev, pending_amount, payment, pending_payment, claim, remaining, r_date);
    INSERT INTO reciepts (c_name, dues, pending_amount) VALUES (c_name, dues_prev - total_recieve_payment, pending_amount - pending_payment)
    ON DUPLICATE KEY UPDATE reciepts.dues = dues_prev - total_recieve_payment, reciepts.pending_amount = pending_amount - pending_payment;
END//

CREATE PROCEDURE Update_Recievable_Amount(c_name VARCHAR(100), dues DECIMAL(18,2), pending_amount INT)
INSERT INTO reciepts (c_name, dues, pending_amount) VALUES (c_name, dues, pending_amount)
ON DUPLICATE KEY UPDATE reciepts.dues = dues, reciepts.pending_amount = pending_amount//

CREATE PROCEDURE get_pending_bills(cus_name VARCHAR(100))
SELECT s.invoice_no, s.customer_name, s.total_amount, s.item_qty, s.s_date, s.payable_total_amount
FROM sale_bill s WHERE s.customer_name = cus_name AND NOT IFNULL(s.verification_status, 0) ORDER BY s.invoice_no//

CREATE PROCEDURE Customer_Auto_Name(term VARCHAR(100))
SELECT c.c_name FROM customer c WHERE c.c_name LIKE CONCAT(term, '%') ORDER BY c.c_name//

-- Sales, sale returns, the bill and its verification (HomeController)
CREATE PROCEDURE Insert_sale_bill(customer_name VARCHAR(100), date DATETIME, invoice_no INT, item_qty INT, total_amount INT, verification_status BOOLEAN, payable_amount INT)
INSERT INTO sale_bill (invoice_no, customer_name, total_amount, item_qty, s_date, verification_status, payable_total_amount)
VALUES (invoice_no, customer_name, total_amount, item_qty, date, verification_status, payable_amount)//

-- The line is numbered max + 1, as Sale_Detail numbers the Row_Id that the page removes it by.
CREATE PROCEDURE Insert_Sale_detail(amount INT, artical_no INT, artical_name VARCHAR(100), invoice_no INT, color VARCHAR(50), pair_disc INT, pair_rate INT, qty INT, item_qty INT, total_amount INT, payable_amount INT)
BEGIN
    INSERT INTO sale_bill_detail (sb_id, invoice_no, artical_no, artical_name, color, pair_rate, pair_disc, qty, amount)
    SELECT IFNULL(MAX(d.sb_id), 0) + 1, invoice_no, artical_no, artical_name, color, pair_rate, pair_disc, qty, amount FROM sale_bill_detail d;
    UPDATE sale_bill s SET s.item_qty = item_qty, s.total_amount = total_amount, s.payable_total_amount = payable_amount
    WHERE s.invoice_no = invoice_no;
    UPDATE stock st SET st.qty = st.qty - qty WHERE st.artical_no = artical_no AND st.artical_name = artical_name AND st.color = color;
END//

-- The customer's discount for that article, else their latest discount for all articles; no row when neither.
CREATE PROCEDURE Get_Disc_For_SpecialCustomers(artical_no INT, artical_name VARCHAR(100), name VARCHAR(100))
SELECT d.disc FROM (SELECT IFNULL(
    (SELECT sc.pair_disc FROM special_customer sc WHERE sc.c_name = name AND sc.artical_no = artical_no AND sc.artical_name = artical_name ORDER BY sc.sc_id DESC LIMIT 1),
    (SELECT sc.disc_for_all_articals FROM special_customer sc WHERE sc.c_name = name ORDER BY sc.sc_id DESC LIMIT 1)) AS disc) d
WHERE d.disc IS NOT NULL//

CREATE PROCEDURE Del_Sale_detail_Row(rowid INT, total_amount INT, item_qty INT, invoice INT)
BEGIN
    UPDATE stock st JOIN sale_bill_detail d ON st.artical_no = d.artical_no AND st.artical_name = d.artical_name AND st.color = d.color
    SET st.qty = st.qty + d.qty WHERE d.sb_id = rowid;
    UPDATE sale_bill s SET s.total_amount = total_amount, s.item_qty = item_qty WHERE s.invoice_no = invoice;
    DELETE FROM sale_bill_detail WHERE sale_bill_detail.sb_id = rowid;
END//

CREATE PROCEDURE Insert_sale_return_bill(customer_name VARCHAR(100), date DATETIME, invoice_no INT, item_qty INT, total_amount INT, verification_status BOOLEAN, payable_amount INT)
INSERT INTO sale_return_bill (invoice_no, customer_name, total_amount, payable_total_amount, item_qty, s_date, verification_status)
VALUES (invoice_no, customer_name, total_amount, payable_amount, item_qty, date, verification_status)//

CREATE PROCEDURE Insert_Sale_Return_detail(amount INT, artical_no INT, artical_name VARCHAR(100), invoice_no INT, color VARCHAR(50), pair_disc INT, pair_rate INT, qty INT, item_qty INT, total_amount INT, payable_amount INT, name VARCHAR(100), current_actual_recievable INT)
BEGIN
    INSERT INTO sale_return_bill_detail (invoice_no, artical_no, artical_name, color, pair_rate, pair_disc, qty, amount)
    VALUES (invoice_no, artical_no, artical_name, color, pair_rate, pair_disc, qty, amount);
    UPDATE sale_return_bill r SET r.item_qty = item_qty, r.total_amount = total_amount, r.payable_total_amount = payable_amount
    WHERE r.invoice_no = invoice_no;
    UPDATE stock st SET st.qty = st.qty + qty WHERE st.artical_no = artical_no AND st.artical_name = artical_name AND st.color = color;
    INSERT INTO reciepts (c_name, dues, pending_amount) VALUES (name, -current_actual_recievable, 0)
    ON DUPLICATE KEY UPDATE reciepts.dues = IFNULL(reciepts.dues, 0) - current_actual_recievable;
END//

CREATE PROCEDURE Get_Report_Data(invoice INT)
SELECT d.artical_no, d.artical_name, d.pair_rate, d.pair_disc, d.qty, d.amount, s.customer_name, s.total_amount, s.item_qty, s.s_date
FROM sale_bill s JOIN sale_bill_detail d ON d.invoice_no = s.invoice_no WHERE s.invoice_no = invoice ORDER BY d.sb_id//

-- Adds the bill's payable amount to the customer's dues once; the last statement counts the verified bill.
CREATE PROCEDURE sale_verification(invoice INT, name VARCHAR(100))
BEGIN
    INSERT INTO reciepts (c_name, dues, pending_amount)
    SELECT s.customer_name, s.payable_total_amount, 0 FROM sale_bill s
    WHERE s.invoice_no = invoice AND s.customer_name = name AND NOT IFNULL(s.verification_status, 0)
    ON DUPLICATE KEY UPDATE reciepts.dues = IFNULL(reciepts.dues, 0) + VALUES(dues);
    UPDATE sale_bill s SET s.verification_status = 1
    WHERE s.invoice_no = invoice AND s.customer_name = name AND NOT IFNULL(s.verification_status, 0);
END//

-- Reports (HomeController). A range takes whole days: the end date arrives at 00:00.
CREATE PROCEDURE Get_Sale_Date_Wise(sdate DATETIME, enddate DATETIME)
SELECT s.invoice_no, s.customer_name, s.total_amount, s.item_qty FROM sale_bill s
WHERE DATE(s.s_date) BETWEEN DATE(sdate) AND DATE(enddate) ORDER BY s.invoice_no//

CREATE PROCEDURE Get_Sale_Date_Name_Wise(name VARCHAR(100), sdate DATETIME, enddate DATETIME)
SELECT s.invoice_no, s.customer_name, s.total_amount, s.item_qty FROM sale_bill s
WHERE s.customer_name = name AND DATE(s.s_date) BETWEEN DATE(sdate) AND DATE(enddate) ORDER BY s.invoice_no//

CREATE PROCEDURE Get_Sale_Date_Invoice_Wise(invoice INT, sdate DATETIME, enddate DATETIME)
SELECT s.invoice_no, s.customer_name, s.total_amount, s.item_qty FROM sale_bill s
WHERE s.invoice_no = invoice AND DATE(s.s_date) BETWEEN DATE(sdate) AND DATE(enddate)//

CREATE PROCEDURE Get_Sale_Name_Wise(name VARCHAR(100))
SELECT s.invoice_no, s.customer_name, s.total_amount, s.item_qty, s.s_date, s.verification_status, s.payable_total_amount
FROM sale_bill s WHERE s.customer_name = name ORDER BY s.invoice_no//

CREATE PROCEDURE Get_Sale_Invoice_Wise(invoice INT)
SELECT d.sb_id, d.invoice_no, d.artical_no, d.artical_name, d.color, d.pair_rate, d.pair_disc, d.qty, d.amount
FROM sale_bill_detail d WHERE d.invoice_no = invoice ORDER BY d.sb_id//

-- The sums go through INT variables: SUM alone gives DECIMAL, and the result classes read int.
CREATE PROCEDURE get_total_sale_bill(datbegin DATETIME, enddate DATETIME)
BEGIN
    DECLARE TotalAmount, TotalItems INT;
    SELECT SUM(s.total_amount), SUM(s.item_qty) INTO TotalAmount, TotalItems FROM sale_bill s
    WHERE DATE(s.s_date) BETWEEN DATE(datbegin) AND DATE(enddate);
    SELECT TotalAmount, TotalItems;
END//

CREATE PROCEDURE get_total_reciepts(datbegin DATETIME, enddate DATETIME)
BEGIN
    DECLARE TotalPayment, TotalPeendingPayment, TotalClaim INT;
    SELECT SUM(r.payment), SUM(r.pending_payment), SUM(r.claim) INTO TotalPayment, TotalPeendingPayment, TotalClaim
    FROM reciepts_detail r WHERE DATE(r.r_date) BETWEEN DATE(datbegin) AND DATE(enddate);
    SELECT TotalPayment, TotalPeendingPayment, TotalClaim;
END//

CREATE PROCEDURE get_stock_in_danger()
SELECT a.artical_no, a.artical_name, a.color, a.stock_in_danger_limit, st.qty FROM stock st
JOIN artical a ON a.artical_no = st.artical_no AND a.artical_name = st.artical_name AND a.color = st.color
WHERE st.qty <= a.stock_in_danger_limit ORDER BY a.artical_no, a.artical_name, a.color//

DELIMITER ;
