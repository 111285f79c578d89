#!/usr/bin/env bash
# Stand-in for the T4C services' trace. T4C is a host program that these machines lack; this
# script only writes, into the current folder, the trace file and its rotated copies .1 to .10
# under the names that Form9 reads (under Mono each Windows path is one file name in the current
# folder). Lines for animals 1042, 2317 and 3580 on today and on an earlier day are spread over
# the files, among trace lines of other kinds.
set -e
trace='C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\T4CServices.trace.txt'
today=$(date +%F)
earlier=$(date -d '-3 days' +%F)
animals=(1042 2317 3580)
for n in 0 1 2 3 4 5 6 7 8 9 10; do
    file="$trace"
    [ "$n" -gt 0 ] && file="$trace.$n"
    day=$today
    [ "$n" -gt 6 ] && day=$earlier
    animal=${animals[$((n % 3))]}
    other=${animals[$(((n + 1) % 3))]}
    {
        echo "$day 0$((n % 10)):00:01.120 [Info] T4CServices: heartbeat"
        echo "$day 0$((n % 10)):05:12.431 [Info] RoutingService: AddRoutingTaskAppliedTable, AnimalId : $animal, RoutingTaskId : $((100 + n))"
        echo "$day 0$((n % 10)):06:40.002 [Info] RoutingService: RemoveRoutingTask, AnimalId : $animal"
        echo "$day 0$((n % 10)):10:03.877 [Info] RoutingService: AddRoutingTaskAppliedTable, AnimalId : $other, RoutingTaskId : $((200 + n))"
        echo "$day 0$((n % 10)):15:59.310 [Warning] MilkingService: cluster detached early"
    } > "$file"
done
