-- Rows for sending the salary SMS and pay slip mails (Format 3 of November 2019) in college 91, user 1: two staff of
-- one department with mobile numbers and mail addresses. The college mails from hr@college91.test; its SMS user
-- SMSU91 has the gateway account of sms_mastersettings (GetUserapi; the default SMS setting 0 sends via send_sms).
-- The sms_mastersettings row also points sendNewSMS (setting 1) at the SMS stand-in's default port.
insert into collinfo (college_code, collname, address1, address2, address3, pincode, Coll_acronymn, massemail, masspwd) values (91, 'Ninety-One College', 'Hill Road', 'Town', 'State', '600002', 'SC', 'hr@college91.test', 'secret')
insert into hrdept_master (dept_code, dept_name, dept_acronym, college_code, priority, priority1) values ('SMD1', 'Chemistry', 'CHE', 91, 1, 1)
insert into hr_privilege (dept_code, user_code) values ('SMD1', 1)
insert into desig_master (desig_code, desig_name, desig_acronym, collegecode, priority, print_pri) values ('SMG1', 'Lecturer', 'LECT', 91, 1, 1)
insert into staffcategorizer (category_code, category_name, college_code) values ('SMC1', 'Regular', 91)
insert into HrPayMonths (College_Code, PayYear, paymonthnum, from_date, To_Date) values (91, 2019, 11, '2019-11-01', '2019-11-30')
insert into incentives_master (college_code, allowances, deductions) values (91, 'DA\0\Dearness Allowance;', 'PF\Provident Fund;')
insert into staff_appl_master (appl_no, email, per_mobileno) values ('SMA1', 'kavya@college91.test', '9000000001')
insert into staff_appl_master (appl_no, email, per_mobileno) values ('SMA2', 'mohan@college91.test', '9000000002')
insert into staffmaster (staff_code, staff_name, appl_no, college_code, join_date, resign, settled, pfnumber, bankaccount, UAN_No, bank_name, is_pf) values ('SMS1', 'Kavya S', 'SMA1', 91, '2016-06-01', 0, 0, 'PF101', '2001', 'U101', 'State Bank', 1)
insert into staffmaster (staff_code, staff_name, appl_no, college_code, join_date, resign, settled, pfnumber, bankaccount, UAN_No, bank_name, is_pf) values ('SMS2', 'Mohan V', 'SMA2', 91, '2017-07-01', 0, 0, 'PF102', '2002', 'U102', 'State Bank', 1)
insert into stafftrans (staff_code, latestrec, dept_code, desig_code, category_code, stftype) values ('SMS1', 1, 'SMD1', 'SMG1', 'SMC1', 'Teaching')
insert into stafftrans (staff_code, latestrec, dept_code, desig_code, category_code, stftype) values ('SMS2', 1, 'SMD1', 'SMG1', 'SMC1', 'Teaching')
insert into monthlypay (staff_code, college_code, PayYear, PayMonth, fdate, tdate, stftype, leavedetail, LOP, Cur_Lop, Pre_Lop, Tot_Lop, pay_band, grade_pay, bsalary, basic_alone, Actual_Basic, G_Pay, netadd, netded, netsal, allowances, deductions) values ('SMS1', 91, 2019, 11, '2019-11-01', '2019-11-30', 'Teaching', '30;0;0', 0, 0, 0, 0, 0, 0, 30000, 30000, 30000, 0, 33000, 2500, 30500, 'DA;Percent;10;3000;\', 'PF;Amount;2500;2500;\')
insert into monthlypay (staff_code, college_code, PayYear, PayMonth, fdate, tdate, stftype, leavedetail, LOP, Cur_Lop, Pre_Lop, Tot_Lop, pay_band, grade_pay, bsalary, basic_alone, Actual_Basic, G_Pay, netadd, netded, netsal, allowances, deductions) values ('SMS2', 91, 2019, 11, '2019-11-01', '2019-11-30', 'Teaching', '30;0;0', 0, 0, 0, 0, 0, 0, 18000, 18000, 18000, 0, 19800, 1550, 18250, 'DA;Percent;10;1800;\', 'PF;Amount;1550;1550;\')
insert into Track_Value (SMS_User_ID, college_code) values ('SMSU91', 91)
insert into sms_mastersettings (SMSAPI_URL, USERID, SENDERID, PASSWORD, COLLEGECODE, DEGREECODE) values ('http://127.0.0.1:8090/api', 'SMSU91', 'SCOLL', 'smspass', 91, 'SMD1')
