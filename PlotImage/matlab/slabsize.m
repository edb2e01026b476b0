function Result = slabsize(filename, startRow, endRow)
%SLABSIZE Numeric rows on lines startRow to endRow of a text file whose line 1 is a header.
%   Values are separated by spaces, tabs or a comma; an empty field between commas is NaN. Without
%   startRow and endRow, line 2 to the end; an endRow past the end stops at the last line.
if nargin < 2
    startRow = 2;
end
if nargin < 3
    endRow = inf;
end
lines = regexp(fileread(filename), '\r?\n', 'split');
lines = strtrim(lines(startRow:min(endRow, numel(lines))));
lines = lines(~cellfun('isempty', lines));
rows = cellfun(@(line) str2double(regexp(line, '\s*,\s*|\s+', 'split')), lines, 'UniformOutput', false);
Result = vertcat(rows{:});
end
