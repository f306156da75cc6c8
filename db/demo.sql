-- Demo data of a small hospital for the HIS database (db/schema.sql): stand-in for the hospital's Oracle data, loaded by
-- stubs/db.sh with sql_mode=ORACLE.

-- System parameters (keys and meanings: shared/GAPS.md §8).
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_ZXSTSFBQKYHMM', 'N', '底部显示切换科室');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_ISUSEWJZCL', 'N', '启用危急值处理');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_SFXTZMXXSSTX', 'N', '消息中心提醒');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_ZFWJZQR', 'N', '危急值确认方式');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('XT_DJDLCJ', 'WNJK', '单点登录厂家');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('XT_DJDLWSURL', 'http://127.0.0.1:18080/wnjk/ws', '单点登录服务地址（服务替身）');

-- Per-user parameters: idle minutes before the screen locks.
INSERT INTO XT_YHCS00 (YGBH00, NAME00, VALUE0) VALUES (1001, 'XT_AUTOLOCKTIME', '30');

-- ===== 系统、医院 =====
insert into XT_XTXX00 values ('V ', '住院电子病历');
insert into XT_YYXX00 values ('1', '示范人民医院', 'H35010100001');

-- ===== 科室：101 内科一病区、102 外科一病区（部门性质 0：登录后自动打开随系统启动的功能）、103 儿科病区 =====
insert into BM_BMBM00 values (101, '内科一病区', '1');
insert into BM_BMBM00 values (102, '外科一病区', '0');
insert into BM_BMBM00 values (103, '儿科病区', '1');

-- ===== 职工（密码均为 123，存 32 位 MD5）：1001 两个科室，1002 一个科室，1003 没有科室权限 =====
insert into BM_YGBM00 values (1001, '张医生', 'WJW001', '202cb962ac59075b964b07152d234b70', 'D01', 101, 'ZYS', '13800000001');
insert into BM_YGBM00 values (1002, '李医生', 'WJW002', '202cb962ac59075b964b07152d234b70', '', 101, 'LYS', '13800000002');
insert into BM_YGBM00 values (1003, '王医生', 'WJW003', '202cb962ac59075b964b07152d234b70', '', 103, 'WYS', '13800000003');
insert into XT_YHKSQX values (1001, 'V ', 101);
insert into XT_YHKSQX values (1001, 'V ', 102);
insert into XT_YHKSQX values (1002, 'V ', 101);

-- ===== 角色：1 住院医生（全部菜单），2 实习医生（只有系统菜单） =====
insert into XT_YHJS00 values (1001, 1);
insert into XT_YHJS00 values (1002, 2);
insert into XT_YHJS00 values (1003, 2);

-- ===== 插件：登录插件与菜单功能在程序自身的文件中 =====
insert into XT_CJXX00 values ('V145', 'Medical.Resident.Main.exe', 'Medical.Resident.Login.FrmLogin', 'ShowDialog', null, null, null, '1', '1', null);
insert into XT_CJXX00 values ('V158', 'Medical.Resident.Main.exe', 'Medical.Resident.Login.FrmModuleLogin', 'ShowDialog', null, null, null, '1', '1', null);
insert into XT_CJXX00 values ('V_PACSWJZ', 'Medical.Resident.Main.exe', 'Medical.Resident.Main.FrmPacsWjz', 'Show', null, null, '1', '2', '1', 'JH_PACSWJZ');
insert into XT_CJXX00 values ('V_JYWJZQR', 'Medical.Resident.Main.exe', 'Medical.Resident.Main.FrmDisplayCrisisValue', 'Show', null, null, null, '2', '1', 'JH_JYWJZQR');
insert into XT_CJXX00 values ('V_JCWJZQR', 'Medical.Resident.Main.exe', 'Medical.Resident.Main.FrmPacsCrisisValue', 'Show', null, null, null, '2', '1', 'JH_JCWJZQR');
insert into XT_CJXX00 values ('V_CRBTX', 'Medical.Resident.Main.exe', 'Medical.Resident.Main.FrmDisplayCrbReport', 'Show', null, null, null, '2', '1', 'JH_CRBTX');
insert into XT_CJXX00 values ('V634', 'Medical.Resident.Main.exe', 'Medical.Resident.Login.FrmLogin', 'ShowDialog', null, null, null, '2', '1', 'JH_QHKS');
insert into XT_CJXX00 values ('V_BLCX', 'BLCX.dll', 'Medical.Resident.BLCX.FrmMain', 'Show', null, null, null, '2', '1', 'JH_BLCX');

-- ===== 菜单（三级：一级目录、二级功能或目录、三级功能） =====
insert into XT_CDXX00 values ('01', 'V ', null, '危急值', null, 1);
insert into XT_CDXX00 values ('0101', 'V ', '01', '检查危急值提醒', 'V_PACSWJZ', 1);
insert into XT_CDXX00 values ('0102', 'V ', '01', '检验危急值确认', 'V_JYWJZQR', 2);
insert into XT_CDXX00 values ('0103', 'V ', '01', '检查危急值确认', 'V_JCWJZQR', 3);
insert into XT_CDXX00 values ('02', 'V ', null, '病历', null, 2);
insert into XT_CDXX00 values ('0201', 'V ', '02', '传染病上报提醒', 'V_CRBTX', 1);
insert into XT_CDXX00 values ('0202', 'V ', '02', '病历查询', null, 2);
insert into XT_CDXX00 values ('020201', 'V ', '0202', '病历综合查询', 'V_BLCX', 1);
insert into XT_CDXX00 values ('09', 'V ', null, '系统', null, 9);
insert into XT_CDXX00 values ('0901', 'V ', '09', '切换科室', 'V634', 1);
insert into XT_CDXX00 values ('0902', 'V ', '09', '系统注销', 'V634', 2);
insert into XT_JSCD00 select 1, CDBH00 from XT_CDXX00;
insert into XT_JSCD00 values (2, '09');
insert into XT_JSCD00 values (2, '0901');
insert into XT_JSCD00 values (2, '0902');

-- ===== Sign-in routes and the dialogs after login =====
-- 登录方式与登录后提醒的开关，演示库中都关着（正常启动不变）；打开时的效果见 tests/SignInTests.cs。
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_SFQYSZZS', 'N', '启用数字证书：插着 CA UKey 时先选证书登录或密码登录');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_DLSFQYCARZ', 'N', '登录时选择证书登录或密码登录');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_YZSFXYCARZ', 'N', 'CA 签名：Y 全院，或 ,科室编号, 列表');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_RCASEWMZDSQ', 'N', '登录后扫码授权自动签名');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_CARZLX', 'N', 'CA 类型：N 医网签二维码，W 网证通，S 深圳CA');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_CXQMSJSJ', '1000', '查询签名授权结果间隔（毫秒）');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_YWQFWDZ', 'http://127.0.0.1:18080/ywq/', '医网签服务地址（服务替身）');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_SFXSYBTZXX', 'N', '登录后显示医保提示信息');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_SFTSSXLJYP', 'N', '登录后提示本科室失效药品');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_DLSSFTSWGHBL', 'N', '登录时提示借阅未归还的病历');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_ZRBRLCTX', 'N', '登录时提示入院满四天的病人');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_QYXGHSJCTX', 'N', '登录时提示新冠核酸检测复查');

-- 1004 赵主任（医疗组账号，卡号 WJW004，密码 123）有两个子工号，登录后选择
insert into BM_YGBM00 values (1004, '赵主任', 'WJW004', '202cb962ac59075b964b07152d234b70', '', 101, 'ZZR', '13800000004');
insert into XT_YHKSQX values (1004, 'V ', 101);
insert into XT_YHJS00 values (1004, 1);
insert into BM_YGZGH0 values (1004, '赵一', 1);
insert into BM_YGZGH0 values (1004, '赵二', 2);

-- 数字证书：张医生的证书在 CA UKey 替身（out/CAKey.ini）里，OpenID 已开通医网签；李医生的证书未开通（OPENID '1'）
insert into BM_SZZSXX values (1001, '5A3C00010001', '1', 'OPENID-WJW001');
insert into BM_SZZSXX values (1002, '5A3C00010002', '1', '1');

-- 内科一病区在院病人：8801 入院满四天，8802 入院十天，8803 昨天入院
insert into BM_BRXXB0 values (8801, '13900008801');
insert into BM_BRXXB0 values (8802, '13900008802');
insert into BM_BRXXB0 values (8803, '13900008803');
insert into ZY_BRXXB0 (ZYID00, ZYH000, XM0000, XB0000, RYCWH0, RYRQ00, DQKS00, RZKS00, ZRZYBZ, BRZT00, BRID00)
  values (8801, 'Z0008801', '王小明', '男', '01', ora_to_char(ora_sysdate() - 4, 'yyyy-mm-dd'), 101, 101, 1, '21', 8801);
insert into ZY_BRXXB0 (ZYID00, ZYH000, XM0000, XB0000, RYCWH0, RYRQ00, DQKS00, RZKS00, ZRZYBZ, BRZT00, BRID00)
  values (8802, 'Z0008802', '李小红', '女', '02', ora_to_char(ora_sysdate() - 10, 'yyyy-mm-dd'), 101, 101, 1, '21', 8802);
insert into ZY_BRXXB0 (ZYID00, ZYH000, XM0000, XB0000, RYCWH0, RYRQ00, DQKS00, RZKS00, ZRZYBZ, BRZT00, BRID00)
  values (8803, 'Z0008803', '陈大华', '男', '03', ora_to_char(ora_sysdate() - 1, 'yyyy-mm-dd'), 101, 101, 1, '21', 8803);

-- 核酸：王小明昨天到复查日期，李小红五天后复查
insert into ZS_HSJCJL values (8801, ora_to_char(ora_sysdate() - 8, 'yyyymmdd'), '阴性', ora_to_char(ora_sysdate() - 1, 'yyyymmdd'));
insert into ZS_HSJCJL values (8802, ora_to_char(ora_sysdate() - 2, 'yyyymmdd'), '阴性', ora_to_char(ora_sysdate() + 5, 'yyyymmdd'));

-- 张医生借阅的病历：李小红的已借六天未还，陈大华的昨天借出，王小明的已归还（'5'）
insert into ZS_BLJYXX values (1, 8802, 1001, ora_to_char(ora_sysdate() - 6, 'yyyymmdd'), '4');
insert into ZS_BLJYXX values (2, 8803, 1001, ora_to_char(ora_sysdate() - 1, 'yyyymmdd'), '4');
insert into ZS_BLJYXX values (3, 8801, 1001, ora_to_char(ora_sysdate() - 10, 'yyyymmdd'), '5');

-- 医保通知：两条有效，一条已失效
insert into ZS_YBTZXX values (1, '关于医保目录外项目告知的通知', '使用医保目录外药品、耗材及诊疗项目前，须告知病人并签署知情同意书。', ora_to_char(ora_sysdate() - 3, 'yyyymmdd'), '1');
insert into ZS_YBTZXX values (2, '医保病人出院结算提醒', '医保病人出院前请核对诊断编码与医保限定支付范围。', ora_to_char(ora_sysdate() - 20, 'yyyymmdd'), '1');
insert into ZS_YBTZXX values (3, '旧版结算清单停用通知', '已停用。', ora_to_char(ora_sysdate() - 400, 'yyyymmdd'), '0');

-- 病区基数药品：内科一病区两种已过期、一种在有效期内；外科一病区一种已过期
insert into BQ_JSYPKC values (101, '注射用头孢曲松钠', '1g', 'B2301', ora_to_char(ora_sysdate() - 1, 'yyyymmdd'), 5, '支');
insert into BQ_JSYPKC values (101, '盐酸肾上腺素注射液', '1ml:1mg', 'B2207', ora_to_char(ora_sysdate() - 30, 'yyyymmdd'), 2, '支');
insert into BQ_JSYPKC values (101, '0.9%氯化钠注射液', '250ml', 'B2412', ora_to_char(ora_sysdate() + 300, 'yyyymmdd'), 20, '袋');
insert into BQ_JSYPKC values (102, '地塞米松磷酸钠注射液', '1ml:5mg', 'B2210', ora_to_char(ora_sysdate() - 5, 'yyyymmdd'), 3, '支');
