-- Stand-in for the host's RES database: only what Res.cs reads before the licence check.
create table res (
	ico varchar(8),
	zuj varchar(6),
	nazev varchar(255),
	ulice varchar(100),
	obec varchar(100),
	psc varchar(5),
	forma varchar(3),
	okec6a varchar(6),
	datzan date,
	datvzn date,
	speceno integer
);

create table res$param (
	par$sekce varchar(50),
	par$nazev varchar(50),
	par$hodnota varchar(100)
);

insert into res$param (par$sekce, par$nazev, par$hodnota) values ('DATABASE', 'VERSION', '9/2017');
commit;
