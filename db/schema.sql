-- The database behind the ODBC data source "Passport Data", and the users of the code's connection strings.
CREATE DATABASE IF NOT EXISTS passport;
USE passport;

DROP TABLE IF EXISTS alias;
DROP TABLE IF EXISTS pdata;

CREATE TABLE pdata (
    file_number VARCHAR(20) NOT NULL PRIMARY KEY,
    passport_no VARCHAR(9),
    full_name VARCHAR(100),
    truncated_name VARCHAR(39),
    place_issue VARCHAR(50),
    date_issue VARCHAR(10),
    date_expiry VARCHAR(10),
    dob_yyyymmdd VARCHAR(10),
    place_of_birth VARCHAR(50),
    sex VARCHAR(1),
    father_name VARCHAR(100),
    mother_name VARCHAR(100),
    spouse_name VARCHAR(100),
    old_passport_no VARCHAR(9),
    permanent_address VARCHAR(255),
    nationality VARCHAR(3),
    issue_auth VARCHAR(50),
    portrait_image MEDIUMBLOB,
    personalization_timestamp VARCHAR(19),
    chip_serial_no VARCHAR(32)
);

CREATE TABLE alias (
    file_number VARCHAR(20) NOT NULL,
    alias_name VARCHAR(100) NOT NULL
);

CREATE USER IF NOT EXISTS 'pdviewer'@'localhost' IDENTIFIED BY 'YOUR_PASSWORD';
CREATE USER IF NOT EXISTS 'dbuser'@'localhost' IDENTIFIED BY '<password>';
CREATE USER IF NOT EXISTS 'app_user'@'localhost' IDENTIFIED BY '<password>';
GRANT SELECT ON passport.pdata TO 'pdviewer'@'localhost';
GRANT SELECT ON passport.pdata TO 'dbuser'@'localhost';
GRANT SELECT ON passport.alias TO 'dbuser'@'localhost';
GRANT SELECT, UPDATE (chip_serial_no) ON passport.pdata TO 'app_user'@'localhost';
