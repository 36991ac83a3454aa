-- Rows for the compensation leave setting tests: college 61 (Compensation College), department Physics with
-- rights for user 1, three staff (CL01, CL02 Lecturers, CL03 Professor), the leave category COMP with status
-- 'comp', and March 2024 attendance of CL01 with compensation leave on day 5.
insert into collinfo (college_code, collname) values (61, 'Compensation College')
insert into hrdept_master (dept_code, dept_name, dept_acronym, college_code) values ('CLD1', 'Physics', 'PHY', 61)
insert into hr_privilege (dept_code, user_code) values ('CLD1', 1)
insert into desig_master (desig_code, desig_name, desig_acronym, collegecode) values ('CLG1', 'Lecturer', 'LEC', 61)
insert into desig_master (desig_code, desig_name, desig_acronym, collegecode) values ('CLG2', 'Professor', 'PRF', 61)
insert into staffcategorizer (category_code, category_name, college_code) values ('CLC1', 'Regular', 61)
insert into staffmaster (staff_code, staff_name, appl_no, college_code, resign, settled) values ('CL01', 'Arun K', 'CLA1', 61, 0, 0)
insert into staffmaster (staff_code, staff_name, appl_no, college_code, resign, settled) values ('CL02', 'Banu S', 'CLA2', 61, 0, 0)
insert into staffmaster (staff_code, staff_name, appl_no, college_code, resign, settled) values ('CL03', 'Chitra M', 'CLA3', 61, 0, 0)
insert into stafftrans (staff_code, latestrec, dept_code, desig_code, category_code, stftype) values ('CL01', 1, 'CLD1', 'CLG1', 'CLC1', 'Teaching')
insert into stafftrans (staff_code, latestrec, dept_code, desig_code, category_code, stftype) values ('CL02', 1, 'CLD1', 'CLG1', 'CLC1', 'Teaching')
insert into stafftrans (staff_code, latestrec, dept_code, desig_code, category_code, stftype) values ('CL03', 1, 'CLD1', 'CLG2', 'CLC1', 'Teaching')
insert into leave_category (shortname, status, college_code) values ('COMP', 'comp', 61)
insert into leave_category (shortname, status, college_code) values ('CL', 'leave', 61)
insert into staff_attnd (staff_code, mon_year, college_code, [1], [5]) values ('CL01', '3/2024', 61, 'P-P', 'COMP-COMP')
