-- Sample data and configuration. The logon session LB0001 (user ADMIN) stands in for sign-in, which is not part of this program.
INSERT INTO ZZLIVEBLOCK VALUES ('LB0001', 'ADMIN', 'zh-CN');
INSERT INTO ZZDOCSRIGHT VALUES ('UID08029B', 'ADMIN', 'ACCESS'), ('UID08029B', 'ADMIN', 'ADDNEW'), ('UID08029B', 'ADMIN', 'UPDATE'),
  ('UID08029B', 'ADMIN', 'DELETE'), ('UID08029B', 'ADMIN', 'SECURITY_CODE');
INSERT INTO ZZDATAAUTH VALUES ('ADMIN', 'MRVDTLM', 'S1', 'S2', 'S3', 'S4', 'S5', 'S6', 90);
INSERT INTO ZZSETTING VALUES ('ZZLOOKUP_ANY_COLUMN', '', 'YES'), ('ZZOrderByAsc', '', 'YES');
INSERT INTO ZZDEFAULT VALUES ('UID08029B', 'REASN_CODE', 'R01');
INSERT INTO ZZCAPTION VALUES
  ('UID08029B', 'lbl_MR_NO', '物料需求单号'),
  ('UID08029B', 'lbl_MR_DT', '物料需求单日期'),
  ('UID08029B', 'lbl_SERIAL_NO', '物料需求单序'),
  ('UID08029B', 'lbl_WO_NO', '製造单号'),
  ('UID08029B', 'lbl_ASSM_REQ_QTY', '組件需求数量'),
  ('UID08029B', 'lbl_ASSM_REQ_DATE', '組件需求需求日期'),
  ('UID08029B', 'lbl_ASSM_NO', '组件编号'),
  ('UID08029B', 'lbl_ASSM_NAME01', '组件名称01'),
  ('UID08029B', 'lbl_ASSM_UOM', '組件单位'),
  ('UID08029B', 'lbl_ASSM_NAME02', '组件名称02'),
  ('UID08029B', 'lbl_ITEM_NO', '品項編號'),
  ('UID08029B', 'lbl_ITEM_NAME01', '品項名稱01'),
  ('UID08029B', 'lbl_UOM_CODE', '計量單位代號'),
  ('UID08029B', 'lbl_ITEM_NAME02', '品項名稱02'),
  ('UID08029B', 'lbl_MR_REQ_QTY', '物料需求数量'),
  ('UID08029B', 'lbl_MR_REQ_DATE', '物料需求需求日期'),
  ('UID08029B', 'lbl_REASN_CODE', '减损原因代码'),
  ('UID08029B', 'lbl_REASN_NAME01', '减损原因名称01'),
  ('UID08029B', 'lbl_MR_DT_RMKS', '备注, 说明'),
  ('UID08029B', 'lbl_USECURITY_CODE1', '安全码1'),
  ('UID08029B', 'lbl_USECURITY_CODE2', '安全码2'),
  ('UID08029B', 'lbl_USECURITY_CODE3', '安全码3'),
  ('UID08029B', 'lbl_USECURITY_CODE4', '安全码4'),
  ('UID08029B', 'lbl_USECURITY_CODE5', '安全码5'),
  ('UID08029B', 'lbl_USECURITY_CODE6', '安全码6'),
  ('UID08029B', 'lbl_USECURITY_RIGHT', '安全等级'),
  ('UID08029B', 'lbl_USTAGE_CODE', '阶段'),
  ('UID08029B', 'lbl_UXDIR_CODE', '方向'),
  ('UID08029B', 'lbl_UZADD_DATE', '新增日期'),
  ('UID08029B', 'lbl_UZADD_USER', '新增人员'),
  ('UID08029B', 'lbl_UZCHG_DATE', '修改日期'),
  ('UID08029B', 'lbl_UZCHG_USER', '修改人员'),
  ('UID08029B', 'lbl_XUID_CODE', '画面代号'),
  ('UID08029B', 'lbl_ZZLOOKUP_ANY_COLUMN', '任一栏位'),
  ('', 'lbl_Date_Column_Title', 'yyyy/MM/dd'),
  ('', 'DataMiss', 'Required value is missing'),
  ('', 'DataNotFd', 'Data not found'),
  ('', 'DataExist', 'Data already exists'),
  ('', 'DataEOF', 'Already at the last record'),
  ('', 'DataBOF', 'Already at the first record'),
  ('', 'DataBlank', 'No data'),
  ('', 'NotAccessRight', 'No access right'),
  ('', 'NotAddnewRight', 'No right to add'),
  ('', 'NotUpdateRight', 'No right to update'),
  ('', 'NotDeleteRight', 'No right to delete'),
  ('', 'lbl_BTN_ADD', '新增'),
  ('', 'lbl_BTN_EDIT', '修改'),
  ('', 'lbl_BTN_DELETE', '删除'),
  ('', 'lbl_BTN_FIRST', '首笔'),
  ('', 'lbl_BTN_PREV', '上一笔'),
  ('', 'lbl_BTN_NEXT', '下一笔'),
  ('', 'lbl_BTN_LAST', '末笔'),
  ('', 'lbl_BTN_SAVE', '存档'),
  ('', 'lbl_BTN_CANCEL', '取消'),
  ('', 'lbl_BTN_FUN01', '刷新'),
  ('', 'lbl_BTN_LOOKUP', '查询');
INSERT INTO ZZBTNS VALUES
  ('BASIC', 'BASIC', 'ADD', 'lbl_BTN_ADD', 'DEFAULT', 'ADDNEW', 'VIEW', '', '', 1),
  ('BASIC', 'BASIC', 'EDIT', 'lbl_BTN_EDIT', '', 'UPDATE', 'VIEW', 'Verified', '', 2),
  ('BASIC', 'BASIC', 'DELETE', 'lbl_BTN_DELETE', 'DELETE', 'VIEW', 'VIEW', 'Verified', '', 3),
  ('BASIC', 'BASIC', 'FIRST', 'lbl_BTN_FIRST', 'FIRST', 'VIEW', 'VIEW', '', '', 4),
  ('BASIC', 'BASIC', 'PREV', 'lbl_BTN_PREV', 'PREV', 'VIEW', 'VIEW', '', '', 5),
  ('BASIC', 'BASIC', 'NEXT', 'lbl_BTN_NEXT', 'NEXT', 'VIEW', 'VIEW', '', '', 6),
  ('BASIC', 'BASIC', 'LAST', 'lbl_BTN_LAST', 'LAST', 'VIEW', 'VIEW', '', '', 7),
  ('BASIC', 'BASIC', 'SAVE', 'lbl_BTN_SAVE', 'SAVE', 'VIEW', 'ADDNEW,UPDATE', '', '', 8),
  ('BASIC', 'BASIC', 'CANCEL', 'lbl_BTN_CANCEL', 'CANCEL', 'VIEW', 'ADDNEW,UPDATE', '', '', 9),
  ('UID08029B_FUNS', 'FUNS', 'FUN01', 'lbl_BTN_FUN01', 'USERDEF;FUN01;REFRESH', 'VIEW', 'VIEW', '', '', 1);
INSERT INTO ZZUSQL VALUES ('QID08029B',
  'MRVDTLM LEFT JOIN PARTBLM ON PARTBLM.ITEM_NO = MRVDTLM.ITEM_NO LEFT JOIN REASNTM ON REASNTM.REASN_CODE = MRVDTLM.REASN_CODE',
  'MRVDTLM.MR_DT');
INSERT INTO ZZUSQLCOL VALUES
  ('QID08029B', 1, 'MRVDTLM', 'MR_NO'), ('QID08029B', 2, 'MRVDTLM', 'MR_DT'), ('QID08029B', 3, 'MRVDTLM', 'SERIAL_NO'),
  ('QID08029B', 4, 'MRVDTLM', 'WO_NO'), ('QID08029B', 5, 'MRVDTLM', 'ITEM_NO'), ('QID08029B', 6, 'PARTBLM', 'ITEM_NAME01'),
  ('QID08029B', 7, 'MRVDTLM', 'MR_REQ_QTY'), ('QID08029B', 8, 'MRVDTLM', 'MR_REQ_DATE'), ('QID08029B', 9, 'MRVDTLM', 'REASN_CODE'),
  ('QID08029B', 10, 'REASNTM', 'REASN_NAME01'), ('QID08029B', 11, 'MRVDTLM', 'MR_DT_RMKS');
INSERT INTO PARTBLM VALUES
  ('A-100', '控制器总成', 'Controller assembly', 'SET'),
  ('C-201', '主板', 'Main board', 'PCS'),
  ('C-202', '电源模块', 'Power module', 'PCS'),
  ('C-203', '外壳', 'Housing', 'PCS'),
  ('C-204', '螺丝 M3', 'Screw M3', 'PCS'),
  ('C-205', '连接线', 'Cable', 'M');
INSERT INTO REASNTM VALUES ('R01', '正常领料'), ('R02', '损耗补料'), ('R03', '返工用料');
INSERT INTO WORHDTM VALUES ('WO2026001', 'A-100', 10, '2026-12-20');
INSERT INTO MRVHDTM VALUES ('MR2026001', 'WO2026001');
INSERT INTO MRVDTLM (MR_DT, MR_NO, SERIAL_NO, WO_NO, ITEM_NO, MR_REQ_QTY, MR_REQ_DATE, REASN_CODE, MR_DT_RMKS, ZADD_DATE, ZADD_USER, ZSECURITY_RIGHT) VALUES
  ('MR20260010001', 'MR2026001', 1, 'WO2026001', 'C-201', 10, '2026-12-15', 'R01', '', now(), 'ADMIN', 50),
  ('MR20260010002', 'MR2026001', 2, 'WO2026001', 'C-202', 10, '2026-12-15', 'R01', '', now(), 'ADMIN', 50),
  ('MR20260010003', 'MR2026001', 3, 'WO2026001', 'C-203', 10, '2026-12-16', 'R01', '', now(), 'ADMIN', 50),
  ('MR20260010004', 'MR2026001', 4, 'WO2026001', 'C-204', 42, '2026-12-16', 'R02', '含损耗', now(), 'ADMIN', 50);
