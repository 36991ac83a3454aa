-- The tests' own rows: a college, a department, and user 1 with rights to that department.
insert into collinfo (college_code, collname, address1, address2, address3, pincode) values (1, 'Test College', 'Main Road', 'Town', 'State', '600001');
insert into hrdept_master (dept_code, dept_name, dept_acronym, college_code) values ('D1', 'Accounts', 'ACC', 1);
insert into hr_privilege (dept_code, user_code) values ('D1', 1);
