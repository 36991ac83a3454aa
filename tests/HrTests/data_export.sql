-- Rows for the export and print tests: one staff member of department D1 paid for May 2024.
insert into staffcategorizer (category_code, category_name, college_code) values ('C1', 'Teaching', 1);
insert into desig_master (desig_code, desig_name, desig_acronym, collegecode, priority, print_pri) values ('DS1', 'Lecturer', 'LEC', 1, 1, 1);
insert into staffmaster (staff_code, staff_name, appl_no, college_code, join_date, resign, settled, pfnumber, bankaccount, UAN_No, clgbankcode, bank_name, is_pf, PrintPriority, PayMode) values ('S001', 'Anand Kumar', 'A1', 1, '2020-06-01', 0, 0, 'PF77', '1234567890', 'UAN1', 0, '', 1, 1, 2);
insert into staff_appl_master (appl_no, email, per_mobileno) values ('A1', 'anand@example.com', '9000000001');
insert into stafftrans (staff_code, latestrec, dept_code, desig_code, category_code, stftype, allowances, deductions) values ('S001', 1, 'D1', 'DS1', 'C1', 'Teaching', '', '');
insert into HrPayMonths (College_Code, PayYear, paymonthnum, from_date, To_Date) values (1, 2024, 5, '2024-05-01', '2024-05-31');
insert into monthlypay (staff_code, college_code, PayYear, PayMonth, fdate, tdate, latestrec, stftype, leavedetail, LOP, Cur_Lop, Pre_Lop, Tot_Lop, pay_band, grade_pay, Basic, AGP, IncrementAmt, IncrementTime, bsalary, basic_alone, Actual_Basic, PF_Salary, ESI_Salary, netadd, netaddact, netded, netsal, allowances, deductions, staffholdSet) values ('S001', 1, 2024, 5, '2024-05-01', '2024-05-31', 1, 'Teaching', '', 0, 0, 0, 0, 0, 0, 30000, 0, 0, 0, 30000, 30000, 30000, 30000, 0, 30000, 30000, 1800, 28200, '', '', '');
