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
create view VW_ZS_WJZTX0_ZYDZBL as                                                    -- 危急值提醒（住院电子病历）：未处理的
  select w.ID0000, w.ZYGHID, z.ZYID00, z.ZYH000 ZYHGHH, w.FLAG00, w.XMLX00, w.KDKSBH, w.KDYS00, y.ZWXM00 KDYSXM,
         w.ZDCLR0, w.ANJSR0, w.ANJSRQ, w.ANJSSJ, w.SFZZJS, w.SFTXBQ, w.ZLXMJC, w.ZY0000, w.YJDJH0, w.YWID00,
         z.XM0000 BRXM00, z.BRID00, w.BJRQ00, w.BJSJ00, w.XXFSRQ, w.XXFSSJ, w.GZLXR0, w.GZLCSJ, w.DHBGRQ, w.DHBGSJ,
         w.DHBGR0, w.TZRXM0, w.TZR000
    from JY_WJZTX0 w join ZY_BRXXB0 z on z.ZYID00 = w.ZYGHID left join BM_YGBM00 y on y.YGBH00 = w.KDYS00
   where w.FLAG00 = '0';                                                              -- 未处理、未确认的

-- ===== 传染病上报提醒 =====
create table ZS_YSZ000 (YSZID0 int primary key, YSZMC0 varchar(100), YSZZT0 char(1));             -- 医生组（YSZZT0 '2' 有效）
create table ZS_YSZMX0 (YSZID0 int, YSBH00 int, YSZT00 char(1));                                    -- 医生组成员（YSZT00 '2' 有效）
create table XT_ICD900 (ICD900 varchar(20), JBMC00 varchar(200), SFCRB0 char(1));                  -- ICD 疾病字典（SFCRB0 '0' 非传染病）
create table BQ_BRZDXX (                                                              -- 病人诊断（CRDJID 空 = 未上报）
  ZDID00 int primary key, ZYID00 int, ZDM000 varchar(20), ZDMC00 varchar(200), CRDJID int);
create table CR_CRBDJ0 (                                                              -- 传染病报告卡
  DJID00 int primary key, ZYID00 int, JBMC00 varchar(200), ICD900 varchar(20), BLFL00 varchar(20),
  FBRQ00 varchar(8), BGYS00 int, BGRQ00 varchar(8));

-- ===== 检验、检查危急值临床确认 =====
create table if not exists BM_TYZD00 (                                                -- 通用字典
  ZDMC00 varchar(100), MC0000 varchar(100), DJ0000 decimal(12,2), YXBZ00 char(1), BZ0000 varchar(200));
create table if not exists YJ_YW0000 (                                                -- 医技申请
  YJDJH0 bigint primary key, BRXM00 varchar(50), BRID00 int, ZLXMID int, ZYHGHH varchar(20), MZZYBZ char(1),
  KDKSBH int, KDYS00 int);
create table JY_YW0000 (JYYWID bigint primary key, SQKS00 int, BGCKSJ varchar(17), BGCKR0 varchar(20)); -- 检验业务（报告查看）
create table JY_YW0000_DZBL (                                                         -- 检验业务（电子病历）
  JYYWID bigint primary key, YBH000 varchar(40), CBGRQ0 varchar(8), CBGSJ0 varchar(8), BGRXM0 varchar(50),
  SQYSXM varchar(50), YJDJH0 bigint);
create table JY_JYJG00_DZBL (                                                         -- 检验结果（电子病历）
  JYYWID bigint, BGXMMC varchar(100), BGJYJG varchar(100), JGDW00 varchar(20), CKFW00 varchar(50), JGZCBZ varchar(10));
-- 中方 LIS 发布的检验危急值（生产环境为 LIS 库的视图，这里是一张表）；ZT0000 '0' 待临床确认
create table VW_ZFLIS_JYWJZXX (
  SECTIONNAME varchar(50), SAMPLENO varchar(20), CNAME varchar(50), PATNO varchar(20), TECHNICIAN varchar(50),
  CHECKER varchar(50), RECEIVEDATE varchar(19), SERIALNO varchar(20), ITEMNO varchar(20), TESTITEMNAME varchar(100),
  TESTITEMENAME varchar(100), REPORTVALUEALL varchar(100), REFRANGE varchar(50), RESULTSTATUS varchar(20), UNIT varchar(20),
  DOCTORNAME varchar(50), DOCTORNO int, EXAMINENO varchar(20), LCYJ00 varchar(500), LCLXDH varchar(50), LCYGBH int,
  LCYGXM varchar(50), MZZYBZ char(1), ZT0000 char(1), KDKS00 int);
create view VW_JY_JYJGXX_ZYDZBL as                                                    -- 未查看的危急检验结果（按申请科室）
  select j.JYYWID, j.SQKS00, d.BRXM00 CNAME, d.ZYHGHH PATNO, z.RYCWH0 CWH000, a.YBH000 SAMPLENO,
         a.CBGRQ0 || ' ' || a.CBGSJ0 CHECKDATETIME, b.BGXMMC TESTITEMNAME, b.BGJYJG REPORTVALUEALL, b.JGDW00 UNIT,
         b.CKFW00 REFRANGE, b.JGZCBZ RESULTSTATUS, a.SQYSXM DOCTORNAME, a.YJDJH0
    from JY_YW0000 j join JY_YW0000_DZBL a on a.JYYWID = j.JYYWID join JY_JYJG00_DZBL b on b.JYYWID = j.JYYWID
         join YJ_YW0000 d on d.YJDJH0 = a.YJDJH0 left join ZY_BRXXB0 z on z.ZYH000 = d.ZYHGHH
   where j.BGCKSJ is null and exists (select 1 from JY_WJZTX0 w where w.JYYWID = j.JYYWID and w.XMLX00 = '0');

DELIMITER $$
-- HL7 segments (PID, PV1, PRB, OBX, then "NTE|1||" for the caller to append the note) of a lab or exam alert by its
-- YJDJH0, with the confirmer already written in the same transaction; p_orc = 1 adds an ORC with request and sample numbers.
create or replace function SF_ZS_WJZHL7(p_yjdjh0 number, p_xmlx00 varchar2, p_orc number) return varchar2 as
  v varchar2(4000);
begin
  select 'PID|1||' || z.ZYH000 || '^^^^IP||' || z.XM0000 || '||' || z.CSRQ00 || '|' || z.XB0000 || chr(10)
      || 'PV1|1|I|' || z.DQKS00 || '^^' || z.RYCWH0 || chr(10)
      || case when p_orc = 1 then 'ORC|SC|' || w.YJDJH0 || '|' || nvl(w.REQUID, w.YWID00) || chr(10) end
      || 'PRB|UC|' || w.QRRQ00 || replace(w.QRSJ00, ':', '') || '|' || w.ID0000 || '^' || w.ZLXMJC || '||' || w.YJDJH0 || chr(10)
      || 'OBX|1|' || case when p_xmlx00 = '1' then 'TX' else 'ST' end || '|' || w.YJDJH0 || '^' || w.ZLXMJC || '||' || w.ZY0000
      || '|||HH|||F|||' || w.BJRQ00 || replace(w.BJSJ00, ':', '') || '||' || w.QRYS00 || '^' || y.ZWXM00 || chr(10)
      || 'NTE|1||'
    into v
    from JY_WJZTX0 w join ZY_BRXXB0 z on z.ZYID00 = w.ZYGHID left join BM_YGBM00 y on y.YGBH00 = w.QRYS00
   where w.YJDJH0 = p_yjdjh0 and w.XMLX00 = p_xmlx00 and rownum = 1;
  return v;
exception when no_data_found then return null;
end$$
create or replace function EmrReturnTestCritical(p_yjdjh0 number) return varchar2 as
begin
  return SF_ZS_WJZHL7(p_yjdjh0, '0', 0);
end$$
create or replace function EmrReturnTestCriticalBRILATRO(p_yjdjh0 number) return varchar2 as
begin
  return SF_ZS_WJZHL7(p_yjdjh0, '0', 1);
end$$
create or replace function SP_ZS_PACSWJZ_ZYDZBL(p_yjdjh0 number) return varchar2 as
begin
  return SF_ZS_WJZHL7(p_yjdjh0, '1', 1);
end$$
-- Records the clinical confirmation of a Zhongfang LIS alert (every item of the barcode).
create or replace procedure SP_WJ_ZFJYWJZSR(as_SERIALNO varchar2, as_LCYJ00 varchar2, as_LCLXDH varchar2, ad_LCYGBH number,
                                            as_LCYGXM varchar2) as
begin
  update VW_ZFLIS_JYWJZXX set LCYJ00 = as_LCYJ00, LCLXDH = as_LCLXDH, LCYGBH = ad_LCYGBH, LCYGXM = as_LCYGXM, ZT0000 = '1'
   where SERIALNO = as_SERIALNO;
end$$
-- HL7 segments of a Zhongfang LIS alert by barcode: PID, ORC, one OBX per item, NTE with the recorded confirmation.
create or replace function SF_ZS_WJZQR0_ZYDZBL(p_serialno varchar2) return varchar2 as
  v varchar2(4000);
  nte varchar2(1000);
  n number := 0;
begin
  for r in (select * from VW_ZFLIS_JYWJZXX where SERIALNO = p_serialno order by ITEMNO) loop
    n := n + 1;
    if n = 1 then
      v := 'PID|1||' || r.PATNO || '^^^^IP||' || r.CNAME || chr(10) || 'ORC|SC|' || r.EXAMINENO || '|' || r.SERIALNO || chr(10);
      nte := 'NTE|1||' || r.LCYJ00 || '^' || r.LCYGBH || '^' || r.LCYGXM || '^' || r.LCLXDH;
    end if;
    v := v || 'OBX|' || n || '|ST|' || r.ITEMNO || '^' || r.TESTITEMNAME || '||' || r.REPORTVALUEALL || '|' || r.UNIT || '|'
           || r.REFRANGE || '|' || r.RESULTSTATUS || '|||F' || chr(10);
  end loop;
  return v || nte;
end$$
DELIMITER ;

-- ===== 菜单特殊项、网址插件、住院病人一览 =====
create table ZS_CYYZ00 (                                                              -- 常用医嘱（医生在科室的常用医嘱及使用次数）
  YGBH00 int, KSBH00 int, YZMC00 varchar(200), JL0000 varchar(50), YF0000 varchar(50), PL0000 varchar(50), SYCS00 int);
create table XT_XXTZ00 (                                                              -- 系统消息（接收人、科室为空 = 全部）
  XXID00 int primary key, XTDM00 varchar(10), JSRYBH int, JSKSBH int, XXBT00 varchar(200), XXNR00 varchar(1000),
  FSRQ00 varchar(8), FSSJ00 varchar(8));
create table XT_KSJKDZ (BMBH00 int, JKBH01 varchar(40));                              -- 科室对应的 LIS 病区编号

-- ===== 危急值接收和处理 =====
-- 医技申请（危急值的检查、检验单）与诊疗项目（JCLBID '10' = 监护仪/心电；CJMC00 = 检查系统厂家：睿图、纳龙）
create table if not exists BM_ZLZD00 (ZLXMID int primary key, JCLBID varchar(10), CJMC00 varchar(50));
create or replace view VW_ZS_GETJCXMCJ as select y.YJDJH0, z.CJMC00 from YJ_YW0000 y join BM_ZLZD00 z on z.ZLXMID = y.ZLXMID;
-- 已处理危急值、病历模板（危急值病程）、操作日志（DoctorHandler.InsertCZRZ）
create table if not exists ZS_YCLWJZ (ZYID00 int, WJZID0 int);
create table if not exists ZS_BLMB01 (
  MBID00 int primary key, MBMC00 varchar(200), MBLBID int, SYJBMC varchar(50), XMBH00 varchar(20), CJRQ00 varchar(8), CJSJ00 varchar(8),
  CZYBH0 int, CZYXM0 varchar(50), MBNR01 varchar(4000), SFYX00 char(1));
create table if not exists XT_CZRZ00 (
  CZLX00 int, YWID00 int, CZNR00 varchar(4000), CZLB00 varchar(50), CZBM00 varchar(50), YGBH00 int, KSBH00 int, CZRQ00 varchar(8), CZSJ00 varchar(8));
-- 医生字典（SelectBox 选择处置医生：本科室 VW_ZS_YSZYSXX 按 SSKSBH 过滤，全院 vw_zs_ysxx00）
create or replace view VW_ZS_YSZYSXX as
  select y.YGBH00, y.ZWXM00, y.PYSM00, y.SSKSBH, b.BMMC00 from BM_YGBM00 y left join BM_BMBM00 b on b.BMBH00 = y.SSKSBH;
create or replace view VW_ZS_YSXX00 as
  select y.YGBH00, y.ZWXM00, y.PYSM00, y.SSKSBH, b.BMMC00 from BM_YGBM00 y left join BM_BMBM00 b on b.BMBH00 = y.SSKSBH;

DELIMITER $$
-- 出生日期（yyyyMMdd）→ 年龄文字：满一岁为“n岁”，不满一岁“n个月”，不满一月“n天”
CREATE OR REPLACE FUNCTION SF_XT_CSRQTONL(p_csrq VARCHAR2) RETURN VARCHAR2 AS
  d DATE;
  n INT;
BEGIN
  IF p_csrq IS NULL THEN
    RETURN NULL;
  END IF;
  d := STR_TO_DATE(p_csrq, '%Y%m%d');
  n := TIMESTAMPDIFF(YEAR, d, CURDATE());
  IF n >= 1 THEN
    RETURN n || '岁';
  END IF;
  n := TIMESTAMPDIFF(MONTH, d, CURDATE());
  IF n >= 1 THEN
    RETURN n || '个月';
  END IF;
  RETURN TIMESTAMPDIFF(DAY, d, CURDATE()) || '天';
END$$

-- 危急值平台消息（HL7 v2.7 PPR^PC2 中 MSH 之后的各段）：p_model 1 = 已指定处置医生，2 = 已处理
CREATE OR REPLACE FUNCTION SP_ZS_WJZPTCS_ZYDZBL(p_model NUMBER, p_yjdjh0 NUMBER, p_id NUMBER) RETURN VARCHAR2 AS
  v VARCHAR2(4000);
BEGIN
  SELECT 'PID|1||' || z.BRID00 || '^^^^PI||' || z.XM0000 || '||' || z.CSRQ00 || '|' || DECODE(z.XB0000, '男', 'M', '女', 'F', 'U') || CHR(10)
      || 'PV1|1|I|' || z.DQKS00 || '^^' || z.RYCWH0 || '||||||||||||||||' || z.ZYH000 || CHR(10)
      || 'OBR|1|' || w.YJDJH0 || '|' || NVL(w.REQUID, w.YWID00) || '|^' || w.ZLXMJC || CHR(10)
      || 'OBX|1|ST|^' || w.ZLXMJC || '||' || w.ZY0000 || CHR(10)
      || 'PRB|UP|' || ora_to_char(ora_sysdate(), 'yyyyMMddHH24miss') || '|' || w.ID0000 || '^' || w.ZLXMJC || '|' || w.ID0000 || CHR(10)
      || 'NTE|1||' || CASE WHEN p_model = 1
           THEN '指定处置医生:' || (SELECT ZWXM00 FROM BM_YGBM00 WHERE YGBH00 = w.ZDCLR0) || ' 汇报时间:' || w.YSHBRQ || ' ' || w.YSHBSJ
                || ' 接收医生:' || (SELECT ZWXM00 FROM BM_YGBM00 WHERE YGBH00 = w.QRYS00)
           ELSE '处理医生:' || (SELECT ZWXM00 FROM BM_YGBM00 WHERE YGBH00 = w.SJCLR0) || ' 处理时间:' || w.CLRQ00 || ' ' || w.CLSJ00
                || ' 处理意见:' || w.CLCS00 || ' 处理措施:' || w.CLYJ00 END
    INTO v
    FROM JY_WJZTX0 w JOIN ZY_BRXXB0 z ON z.ZYID00 = w.ZYGHID
   WHERE w.ID0000 = p_id AND w.YJDJH0 = p_yjdjh0;
  RETURN v;
EXCEPTION
  WHEN NO_DATA_FOUND THEN
    RETURN NULL;
END$$
DELIMITER ;

-- ===== 消息提醒、锁屏与危急值轮询 =====
-- 消息中心（MenuHandler.GetMessage）：JSKS00/JSR000 为空 = 全院/全科；XXGLLX 'N' 每次登录只提醒一次，'Y' 提醒到查看为止.
create table XT_XXZX00 (
  XH0000 int primary key, XXBT00 varchar(100), XXNR00 varchar(1000), FSRXM0 varchar(50), FSRQ00 varchar(8),
  FSSJ00 varchar(8), JSKS00 int, JSR000 int, YXRQ00 varchar(8), XXGLLX char(1));
-- 处方审方（MenuHandler.getMessageCFDP）：SHZT00 '0' 待审方；TJRQ00/TJSJ00 提交时间.
create table ZS_CFDP00 (
  CFID00 int primary key, ZYID00 int, YPMC00 varchar(200), KDYS00 int, TJRQ00 varchar(8), TJSJ00 varchar(8), SHZT00 char(1));
-- 用户密码有效期（MenuHandler.GetNameBackList）：MMXGRQ 最后修改日期，MMYXTS 有效天数.
create table XT_YHMMXX (YGBH00 int primary key, MMXGRQ varchar(8), MMYXTS int);
-- 病历借阅（MenuHandler.GetBorrowedList；登录时的未归还提醒也读它）：ZT0000 '4' 借出未还，SQDQRQ 授权到期日期.
create table if not exists ZS_BLJYXX (JYR000 int, JYRQ00 varchar(8), ZT0000 char(1));
alter table ZS_BLJYXX add column if not exists JYID00 int, add column if not exists ZYID00 int,
  add column if not exists SQDQRQ varchar(8);

-- ===== Sign-in routes and the dialogs after login =====
create table XT_YGZT00 (YGBH00 int, BMBH00 int, ZXZT00 char(1), IP0000 varchar(50), DLRQ00 varchar(8), DLSJ00 varchar(8)); -- 员工在线状态（DoctorHandler.Login2）
create table BM_SZZSXX (YGBH00 int, ZSXLH0 varchar(64), ZSZT00 char(1), OPENID varchar(64));  -- 数字证书：序列号、状态 '1' 在用、医网签 OpenID
create table BM_YGZGH0 (YGBH00 int, ZGHXM0 varchar(50), XH0000 int);                           -- 医生子工号
create table ZS_YBTZXX (XH0000 int, BT0000 varchar(200), NR0000 varchar(2000), FBRQ00 varchar(8), YXBZ00 char(1)); -- 医保通知（YXBZ00 '1' 有效）
create table BQ_JSYPKC (BMBH00 int, YPMC00 varchar(100), YPGG00 varchar(50), SCPH00 varchar(30), YXQ000 varchar(8), KCSL00 int, DW0000 varchar(10)); -- 病区基数药品库存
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
