create table if not exists music (region text, genre text, totalsong int, date date);
create table if not exists weather (country text, temp numeric, date date);
create table if not exists rain (country text, rain text, date date);
