-- The HIS database of the resident doctors' workstation, as the program uses it: stand-in for the hospital's Oracle
-- schema, run on MariaDB in Oracle mode (stubs/db.sh loads it with sql_mode=ORACLE after stubs/oracle/compat.sql).
-- Only the tables, views, functions and procedures the code uses, and only the columns it uses.

-- System parameters (Medical.Common.Util.SystemUtil.GetSystemParameter*; BZ0000 also holds the referral URL template).
CREATE TABLE XT_XTCS00 (
    NAME00 VARCHAR2(100) NOT NULL PRIMARY KEY,
    VALUE0 VARCHAR2(1000),
    BZ0000 VARCHAR2(1000)
);

-- Per-user parameters (SystemUtil.GetSystemUserParas(userId, key), e.g. XT_AUTOLOCKTIME).
CREATE TABLE XT_YHCS00 (
    YGBH00 NUMBER(10) NOT NULL,
    NAME00 VARCHAR2(100) NOT NULL,
    VALUE0 VARCHAR2(1000),
    PRIMARY KEY (YGBH00, NAME00)
);

-- ===== 系统、医院、人员、科室与权限 =====
create table XT_XTXX00 (XTDM00 varchar(10) primary key, XTMC00 varchar(100));      -- 子系统
create table XT_YYXX00 (YYID00 varchar(20) primary key, YYMC00 varchar(200), GJBZBM varchar(50)); -- 医院
create table BM_BMBM00 (BMBH00 int primary key, BMMC00 varchar(100), BMXZ00 varchar(10));        -- 部门
create table BM_YGBM00 (                                                              -- 职工
  YGBH00 int primary key, ZWXM00 varchar(50), KH0000 varchar(50), MM0000 varchar(64), YBYGDM varchar(50),
  SSKSBH int, PYSM00 varchar(50), DH0000 varchar(50));
create table XT_YHKSQX (YGBH00 int, XTDM00 varchar(10), BMBH00 int);                  -- 用户科室权限
create table XT_YHJS00 (YGBH00 int, JSID00 int);                                      -- 用户角色
create table XT_JSCD00 (JSID00 int, CDBH00 varchar(40));                              -- 角色菜单

-- ===== 插件与菜单 =====
create table XT_CJXX00 (                                                              -- 插件
  CJID00 varchar(40) primary key, CJWJM0 varchar(200), DYLM00 varchar(300), DYFF00 varchar(100),
  CS0000 varchar(500), CRCS00 varchar(500), SFSXT0 varchar(2), GNLX00 varchar(2), SFCDGN varchar(2), JHGNID varchar(40));
create table XT_CDXX00 (                                                              -- 菜单
  CDBH00 varchar(40) primary key, XTDM00 varchar(10), SJCDBH varchar(40), CDMC00 varchar(100), CJID00 varchar(40), PXH000 int);

-- ===== 登录日志 =====
create table XT_XTRZ00 (
  ID0000 int primary key, XTDM00 varchar(10), CJID00 varchar(40), YGBH00 int, KSBH00 int, JCID00 varchar(40),
  IP0000 varchar(50), DLRQ00 varchar(8), DLSJ00 varchar(8), TCRQ00 varchar(8), TCSJ00 varchar(8), BZ0000 varchar(200));

-- ===== 住院病人与危急值 =====
create table ZY_BRXXB0 (                                                              -- 住院病人
  ZYID00 int primary key, ZYH000 varchar(20), XM0000 varchar(50), XB0000 varchar(4), CSRQ00 varchar(8),
  RYCWH0 varchar(20), RYRQ00 varchar(10), RYZDMC varchar(200), SXYSXM varchar(50), DQKS00 int, RZKS00 int,
  ZRZYBZ int, BRZT00 varchar(10), BRID00 int, YSZID0 int, MRN000 varchar(20));
create table JY_WJZTX0 (                                                              -- 危急值提醒
  ID0000 int primary key, YJDJH0 bigint, JYYWID bigint, XMLX00 char(1), ZYGHID int, REQUID varchar(40),
  FLAG00 char(1) default '0', SFZZJS char(1) default '0', SFTXBQ char(1) default '1', JSPTBZ varchar(50),
  ANJSR0 int, ANJSRQ varchar(8), ANJSSJ varchar(8), SSKSBH int, ZDCLR0 int,
  QRYS00 int, QRRQ00 varchar(8), QRSJ00 varchar(8), QRBZ00 varchar(500), YSHBRQ varchar(8), YSHBSJ varchar(8),
  BZ0000 varchar(500), SJCLR0 int, CLRQ00 varchar(8), CLSJ00 varchar(8), CLCS00 varchar(200), CLYJ00 varchar(500),
  CLBZ00 varchar(500), ANCLRQ varchar(8), ANCLSJ varchar(8), DHBGR0 int, SCYDR0 int,
  KDKSBH int, KDYS00 int, ZLXMJC varchar(200), ZY0000 varchar(500), YWID00 varchar(40), BJRQ00 varchar(8), BJSJ00 varchar(8),
  XXFSRQ varchar(8), XXFSSJ varchar(8), GZLXR0 varchar(50), GZLCSJ varchar(20), DHBGRQ varchar(8), DHBGSJ varchar(8),
  TZRXM0 varchar(50), TZR000 int);
create view VW_ZS_WJZTX0_ZYDZBL as                                                    -- 危急值提醒（住院电子病历）
  select w.ID0000, w.ZYGHID, z.ZYID00, z.ZYH000 ZYHGHH, w.FLAG00, w.XMLX00, w.KDKSBH, w.KDYS00, y.ZWXM00 KDYSXM,
         w.ZDCLR0, w.ANJSR0, w.ANJSRQ, w.ANJSSJ, w.SFZZJS, w.SFTXBQ, w.ZLXMJC, w.ZY0000, w.YJDJH0, w.YWID00,
         z.XM0000 BRXM00, z.BRID00, w.BJRQ00, w.BJSJ00, w.XXFSRQ, w.XXFSSJ, w.GZLXR0, w.GZLCSJ, w.DHBGRQ, w.DHBGSJ,
         w.DHBGR0, w.TZRXM0, w.TZR000
    from JY_WJZTX0 w join ZY_BRXXB0 z on z.ZYID00 = w.ZYGHID left join BM_YGBM00 y on y.YGBH00 = w.KDYS00;

-- ===== Sign-in routes and the dialogs after login =====
create table XT_YGZT00 (YGBH00 int, BMBH00 int, ZXZT00 char(1), IP0000 varchar(50), DLRQ00 varchar(8), DLSJ00 varchar(8)); -- 员工在线状态（DoctorHandler.Login2）
create table BM_SZZSXX (YGBH00 int, ZSXLH0 varchar(64), ZSZT00 char(1), OPENID varchar(64));  -- 数字证书：序列号、状态 '1' 在用、医网签 OpenID
create table BM_YGZGH0 (YGBH00 int, ZGHXM0 varchar(50), XH0000 int);                           -- 医生子工号
create table ZS_YBTZXX (XH0000 int, BT0000 varchar(200), NR0000 varchar(2000), FBRQ00 varchar(8), YXBZ00 char(1)); -- 医保通知（YXBZ00 '1' 有效）
create table BQ_JSYPKC (BMBH00 int, YPMC00 varchar(100), YPGG00 varchar(50), SCPH00 varchar(30), YXQ000 varchar(8), KCSL00 int, DW0000 varchar(10)); -- 病区基数药品库存
create table ZS_BLJYXX (ID0000 int primary key, ZYID00 int, JYR000 int, JYRQ00 varchar(8), ZT0000 char(1)); -- 病历借阅（ZT0000 '4' 借出）
create table BM_BRXXB0 (BRID00 int primary key, BRDH00 varchar(50));                            -- 病人基本信息
create table ZS_HSJCJL (ZYID00 int, JCRQ00 varchar(8), JCJG00 varchar(20), XCFCRQ varchar(8));  -- 核酸检测记录（XCFCRQ 复查日期）

-- 入院日期（'yyyy-MM-dd'）到今天的工作日数（周一至周五，不含入院当天）
DELIMITER $$
CREATE FUNCTION SF_ZS_GetCompareDate(ryrq VARCHAR2(20)) RETURN NUMBER AS
  d NUMBER;
  t NUMBER := FLOOR(ora_sysdate());
  n NUMBER := 0;
BEGIN
  IF ryrq IS NULL THEN
    RETURN NULL;
  END IF;
  d := to_date(ryrq, 'yyyy-MM-dd');
  WHILE d < t LOOP
    d := d + 1;
    IF DAYOFWEEK(ora_day2dt(d)) NOT IN (1, 7) THEN
      n := n + 1;
    END IF;
  END LOOP;
  RETURN n;
END;
$$
DELIMITER ;
