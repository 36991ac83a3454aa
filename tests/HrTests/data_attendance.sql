-- Rows for the staff manual attendance tests: college 51 (Attendance College) with two departments, three
-- staff (MA01 and MA02 of Nursing, MA03 of Pharmacy), the leave CL, the pay month June 2024, and the June
-- attendance of MA01 (present, absent forenoon, loss of pay, casual leave on days 1 to 4) and MA03 (day 1).
insert into collinfo (college_code, collname) values (51, 'Attendance College')
insert into hrdept_master (dept_code, dept_name, dept_acronym, college_code) values ('MAD1', 'Nursing', 'NUR', 51)
insert into hrdept_master (dept_code, dept_name, dept_acronym, college_code) values ('MAD2', 'Pharmacy', 'PHA', 51)
insert into staffcategorizer (category_code, category_name, college_code) values ('MAC1', 'Regular', 51)
insert into staffmaster (staff_code, staff_name, appl_no, college_code, resign, settled) values ('MA01', 'Ravi N', 'MAA1', 51, 0, 0)
insert into staffmaster (staff_code, staff_name, appl_no, college_code, resign, settled) values ('MA02', 'Sita L', 'MAA2', 51, 0, 0)
insert into staffmaster (staff_code, staff_name, appl_no, college_code, resign, settled) values ('MA03', 'Uma P', 'MAA3', 51, 0, 0)
insert into stafftrans (staff_code, latestrec, dept_code, category_code, stftype) values ('MA01', 1, 'MAD1', 'MAC1', 'Teaching')
insert into stafftrans (staff_code, latestrec, dept_code, category_code, stftype) values ('MA02', 1, 'MAD1', 'MAC1', 'Teaching')
insert into stafftrans (staff_code, latestrec, dept_code, category_code, stftype) values ('MA03', 1, 'MAD2', 'MAC1', 'Non Teaching')
insert into leave_category (shortname, status, college_code) values ('CL', 'leave', 51)
insert into HrPayMonths (College_Code, PayYear, paymonthnum, from_date, To_Date) values (51, 2024, 6, '2024-06-01', '2024-06-30')
insert into staff_attnd (staff_code, mon_year, college_code, [1], [2], [3], [4]) values ('MA01', '6/2024', 51, 'P-P', 'A-P', 'LOP-LOP', 'CL-CL')
insert into staff_attnd (staff_code, mon_year, college_code, [1]) values ('MA03', '6/2024', 51, 'P-P')
