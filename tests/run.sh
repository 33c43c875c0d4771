#!/usr/bin/env bash
# Starts the site with ./run.sh on a new, empty database, runs every job through it with curl, then stops it.
cd "$(dirname "$0")/.."
db=src/App_Data/University_Hub.db
[ -f $db ] && mv $db $db.keep
setsid ./run.sh > /tmp/university-hub-test.log 2>&1 &
trap "kill -- -$!; rm -f $db; [ -f $db.keep ] && mv $db.keep $db" EXIT
H=http://127.0.0.1:8080 jar=$(mktemp) pic=$(mktemp --suffix=.png) passed=0 failed=0
printf '\x89PNG\r\n\x1a\n%s' $pic > $pic
curl -s -o /dev/null -m 300 --retry 100 --retry-connrefused --retry-delay 3 $H/Home/About
go() { p=$1; shift; page=$(curl -s -L -m 300 -b $jar -c $jar $H/$p "${@/#/-F}"); }
tally() { if [ $1 = 0 ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $2"; fi; }
is() { grep -q -- "$2" <<< "$page"; tally $? "$1"; }
not() { ! grep -q -- "$2" <<< "$page"; tally $? "$1"; }
home='action="/Home/Search"' error='<h2>Error</h2>'

go Home/registered name=sara lname=Malik pass=sarapass contact=0311 Matric=1000 Intermediate=1000
go Home/registered name=ali lname=Khan pass=alipass gender=male contact=0300 Matric=900 Intermediate=800 picture=@$pic; is "sign up" "$home"
go Home/registered name= lname=Empty; not "sign up without a name" "$home"
page=$(sqlite3 $db "select pass from users"); not "password stored hashed" alipass
go Admin/Uniadded uniName=FAST city=Lahore; is "admin job not logged in" "$home"
go Home/Search name=siteadmin pass=ADMIN_PASSWORD
for u in "NUST Islamabad" "LUMS Lahore"; do set -- $u; go Admin/Uniadded uniName=$1 city=$2 degree1=BSCS degree1info="$1 computing"; done
go Admin/Index; is "dashboard users" 'Users: 2'; is "dashboard universities" 'Universities: 2'
go Images/2.png; is "picture named after its user" "$pic"

go Home/Sresult uniName=Lahore; is "search logged out" "$home"
go Home/AllUni; is "all universities logged out" "$home"
go Home/LogOut; go Admin/Index; is "admin log out" "$home"
go Home/Search name=sara pass=wrong; is "wrong password" "$error"
go Home/puCit option=NUST; is "merit after a failed log in" 'Matric merit: </p>'
go Home/Search name=ali pass=alipass; is "log in" 'name="uniName"'
go Home/Index; is "Home logged in" 'name="uniName"'
go Home/Sresult uniName=Lahore; is "search by city" 'BSCS: LUMS computing'; not "search by city" 'NUST'
go Home/Sresult uniName=NUST; is "search by name" 'NUST, Islamabad'
go Home/AllUni; is "all universities" 'name="option" value="LUMS"'
go Home/puCit option=NUST; is "merit" '<h2>NUST</h2>'; is "matric merit" 'merit: 225'; is "intermediate merit" 'merit: 360'
go Home/Savecomments description="Good campus" city=Lahore; is "comment" '<a href="/Home/userInfos/ali">ali</a>: Good campus'
go Home/userInfo; is "own profile" 'src="/Images/2.png"'
go Home/userInfos/sara; is "profile" 'Contact: 0311'
go Home/About; is "about" '<h2>About'
go Home/Contact; is "contact" '<h2>Contact'
go Home/LogOut; is "log out" "$home"
go Home/Search name=siteadmin pass=ADMIN_PASSWORD; is "admin log in" 'Users: 2'

go Admin/UniUpdated uniName=NUST city=Rawalpindi degree1=BSAI; go Home/Search name=ali pass=alipass
go Home/Sresult uniName=Rawalpindi; is "update a university" 'BSAI'
go Home/Search name=siteadmin pass=ADMIN_PASSWORD
go Admin/UniUpdated uniName=Nowhere; is "update unknown" "$error"
go Admin/comment Id=2; is "a user's comments" 'Good campus'
go Admin/comment Id=1; not "another user's comments" 'Good campus'
go Admin/userView Id=1; is "view a user" 'sara Malik'
go Admin/dComments Id=1; go Admin/comment Id=2; not "delete a comment" 'Good campus'
go Admin/dComments Id=9; is "delete unknown comment" "$error"
go Admin/Removed uniName=LUMS; go Admin/Index; is "remove a university" 'Universities: 1'
go Admin/Removed uniName=Nowhere; is "remove unknown university" "$error"
go Admin/userRemoved Id=1; go Admin/Index; is "remove a user" 'Users: 1'
go Admin/userRemoved Id=9; is "remove unknown user" "$error"

echo "$passed passed, $failed failed"
[ $failed = 0 ]
