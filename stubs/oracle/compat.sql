-- Stand-in for Oracle's client and server: what MariaDB (sql_mode=ORACLE) lacks of Oracle, for the SQL the program sends.
-- Loaded into database `his` by stubs/db.sh before db/schema.sql. Written in MariaDB's default syntax (the routines keep
-- the sql_mode they were created with, whatever mode the caller runs in).
--
-- Oracle dates are represented as DAY NUMBERS: a DOUBLE, days since 1970-01-01 00:00 local time, the fraction being the
-- time of day. So Oracle's date arithmetic holds as plain arithmetic: `sysdate-1` is one day earlier, `date - date` is a
-- number of days, `(d1 - d2)*24*60` minutes. The client (stubs/OracleClient) rewrites the bare token `sysdate` into
-- `ora_sysdate()` and `to_char(` into `ora_to_char(` (one-argument calls get a NULL mask); `to_date`, `to_number` and
-- `userenv` are called under their Oracle names. The project's own routines (db/schema.sql) call these directly
-- (ora_sysdate(), ora_to_char(...)), since the client rewrite only touches the SQL it sends.
--
-- Format masks (case-insensitive): yyyy yy mm dd hh24 hh12 hh mi ss am pm mon; any other character is copied as is.

SET SESSION sql_mode = '';

DROP FUNCTION IF EXISTS ora_fmt;
DROP FUNCTION IF EXISTS ora_dt2day;
DROP FUNCTION IF EXISTS ora_day2dt;
DROP FUNCTION IF EXISTS ora_sysdate;
DROP FUNCTION IF EXISTS ora_to_char;
DROP FUNCTION IF EXISTS to_date;
DROP FUNCTION IF EXISTS to_number;
DROP FUNCTION IF EXISTS userenv;

DELIMITER $$

-- Oracle date format mask -> MariaDB DATE_FORMAT / STR_TO_DATE format.
CREATE FUNCTION ora_fmt(fmt VARCHAR(200)) RETURNS VARCHAR(400) DETERMINISTIC
BEGIN
    DECLARE lf VARCHAR(200) DEFAULT LOWER(fmt);
    DECLARE res VARCHAR(400) DEFAULT '';
    DECLARE i INT DEFAULT 1;
    DECLARE n INT DEFAULT CHAR_LENGTH(fmt);
    DECLARE c VARCHAR(1);
    IF fmt IS NULL THEN
        RETURN NULL;
    END IF;
    WHILE i <= n DO
        IF SUBSTRING(lf, i, 4) = 'yyyy' THEN SET res = CONCAT(res, '%Y'), i = i + 4;
        ELSEIF SUBSTRING(lf, i, 4) = 'hh24' THEN SET res = CONCAT(res, '%H'), i = i + 4;
        ELSEIF SUBSTRING(lf, i, 4) = 'hh12' THEN SET res = CONCAT(res, '%h'), i = i + 4;
        ELSEIF SUBSTRING(lf, i, 3) = 'mon' THEN SET res = CONCAT(res, '%b'), i = i + 3;
        ELSEIF SUBSTRING(lf, i, 2) = 'yy' THEN SET res = CONCAT(res, '%y'), i = i + 2;
        ELSEIF SUBSTRING(lf, i, 2) = 'mm' THEN SET res = CONCAT(res, '%m'), i = i + 2;
        ELSEIF SUBSTRING(lf, i, 2) = 'dd' THEN SET res = CONCAT(res, '%d'), i = i + 2;
        ELSEIF SUBSTRING(lf, i, 2) = 'hh' THEN SET res = CONCAT(res, '%h'), i = i + 2;
        ELSEIF SUBSTRING(lf, i, 2) = 'mi' THEN SET res = CONCAT(res, '%i'), i = i + 2;
        ELSEIF SUBSTRING(lf, i, 2) = 'ss' THEN SET res = CONCAT(res, '%s'), i = i + 2;
        ELSEIF SUBSTRING(lf, i, 2) IN ('am', 'pm') THEN SET res = CONCAT(res, '%p'), i = i + 2;
        ELSE
            SET c = SUBSTRING(fmt, i, 1);
            SET res = CONCAT(res, IF(c = '%', '%%', c)), i = i + 1;
        END IF;
    END WHILE;
    RETURN res;
END$$

-- DATETIME -> day number.
CREATE FUNCTION ora_dt2day(d DATETIME) RETURNS DOUBLE DETERMINISTIC
    RETURN TO_DAYS(d) - 719528 + TIME_TO_SEC(d) / 86400$$

-- day number -> DATETIME (to the second).
CREATE FUNCTION ora_day2dt(x DOUBLE) RETURNS DATETIME DETERMINISTIC
    RETURN FROM_DAYS(FLOOR(x) + 719528) + INTERVAL ROUND((x - FLOOR(x)) * 86400) SECOND$$

-- Oracle's SYSDATE: now (the calling statement's start, to the second) as a day number.
CREATE FUNCTION ora_sysdate() RETURNS DOUBLE NOT DETERMINISTIC
    RETURN ora_dt2day(NOW())$$

-- Oracle's TO_DATE(text, mask) -> day number. NULL or '' gives NULL (Oracle's '' is NULL); text that does not match the
-- mask raises ORA-01861 like Oracle. Parts the mask lacks: year and month default to the current ones, day to 1.
CREATE FUNCTION to_date(s VARCHAR(100), fmt VARCHAR(100)) RETURNS DOUBLE NOT DETERMINISTIC
BEGIN
    DECLARE d DATETIME;
    DECLARE f VARCHAR(200);
    DECLARE lf VARCHAR(100) DEFAULT LOWER(IFNULL(fmt, 'yyyy-mm-dd'));
    DECLARE hasy, hasm, hasd BOOLEAN;
    IF s IS NULL OR TRIM(s) = '' THEN
        RETURN NULL;
    END IF;
    IF fmt IS NULL OR fmt = '' THEN
        SET f = '%Y-%m-%d %H:%i:%s';
    ELSE
        SET f = ora_fmt(fmt);
    END IF;
    SET hasy = LOCATE('y', lf) > 0, hasm = LOCATE('mm', lf) > 0 OR LOCATE('mon', lf) > 0, hasd = LOCATE('dd', lf) > 0;
    IF NOT (hasy AND hasm AND hasd) THEN
        -- Oracle: missing year/month are the current ones, missing day is 1 (STR_TO_DATE needs them present).
        SET f = CONCAT(f, '|', IF(hasy, '', '%Y'), IF(hasm, '', '%m'), IF(hasd, '', '%d'));
        SET s = CONCAT(s, '|', IF(hasy, '', DATE_FORMAT(NOW(), '%Y')), IF(hasm, '', DATE_FORMAT(NOW(), '%m')),
                       IF(hasd, '', '01'));
    END IF;
    SET d = STR_TO_DATE(s, f);
    IF d IS NULL OR MONTH(d) = 0 OR DAYOFMONTH(d) = 0 THEN
        SIGNAL SQLSTATE 'HY000' SET MESSAGE_TEXT = 'ORA-01861: literal does not match format string';
    END IF;
    RETURN ora_dt2day(d);
END$$

-- Oracle's TO_CHAR(date, mask). x is a day number, or a DATETIME/DATE value or text ('yyyy-mm-dd[ hh:mi:ss]');
-- without a mask (fmt NULL) a number is returned as text.
CREATE FUNCTION ora_to_char(x VARCHAR(100), fmt VARCHAR(100)) RETURNS VARCHAR(200) DETERMINISTIC
BEGIN
    DECLARE d DATETIME;
    IF x IS NULL THEN
        RETURN NULL;
    END IF;
    IF fmt IS NULL THEN
        RETURN x;
    END IF;
    IF x REGEXP '^[0-9]{4}-[0-9]{1,2}-[0-9]{1,2}' THEN
        SET d = CAST(x AS DATETIME);
    ELSE
        SET d = ora_day2dt(CAST(x AS DOUBLE));
    END IF;
    RETURN DATE_FORMAT(d, ora_fmt(fmt));
END$$

-- Oracle's TO_NUMBER(x): text or number -> number; NULL or '' gives NULL, other non-numeric text raises ORA-01722.
CREATE FUNCTION to_number(x VARCHAR(100)) RETURNS DOUBLE DETERMINISTIC
BEGIN
    IF x IS NULL OR TRIM(x) = '' THEN
        RETURN NULL;
    END IF;
    IF NOT TRIM(x) REGEXP '^[+-]?([0-9]+[.]?[0-9]*|[.][0-9]+)([eE][+-]?[0-9]+)?$' THEN
        SIGNAL SQLSTATE 'HY000' SET MESSAGE_TEXT = 'ORA-01722: invalid number';
    END IF;
    RETURN CAST(TRIM(x) AS DOUBLE);
END$$

-- Oracle's USERENV(parameter): SESSIONID/SID is this connection's id (stable for the session).
CREATE FUNCTION userenv(p VARCHAR(64)) RETURNS VARCHAR(200) NOT DETERMINISTIC
BEGIN
    CASE UPPER(p)
        WHEN 'SESSIONID' THEN RETURN CONNECTION_ID();
        WHEN 'SID' THEN RETURN CONNECTION_ID();
        WHEN 'INSTANCE' THEN RETURN '1';
        WHEN 'TERMINAL' THEN RETURN SUBSTRING_INDEX(USER(), '@', -1);
        WHEN 'LANG' THEN RETURN 'ZHS';
        WHEN 'LANGUAGE' THEN RETURN 'SIMPLIFIED CHINESE_CHINA.AL32UTF8';
        WHEN 'ISDBA' THEN RETURN 'FALSE';
        ELSE RETURN NULL;
    END CASE;
END$$

DELIMITER ;
